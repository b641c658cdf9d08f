/*
 * Supplies a view pager with three event fragments and their localized tab titles. The constructor
 * reads the titles from the owning activity's resources and keeps the three fragments that are
 * passed in. GetItem and GetPageTitleFormatted then map positions 0 to 2 to those same instances
 * and titles.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using NorviMex.Droid.Fragments;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;

namespace NorviMex.Droid.Activities
{
    public class EventTabsAdapter : FragmentStatePagerAdapter
    {
        /// <summary>
        /// Indexed by page position, so its order must match the cases in GetItem.
        /// </summary>
        private string[] fragmentTitles;

        private FeaturedEventsFragment featuredEventsFragment;
        private PublicEventsFragment publicEventsFragment;
        private UserEventsFragment userEventsFragment;

        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
            // PositionNone makes the pager drop and re-request every page whenever the adapter is
            // notified of a data change.
            return PagerAdapter.PositionNone;
        }

        public EventTabsAdapter(FragmentManager fragmentManager, Activity owner, FeaturedEventsFragment featuredEventsFragment,
            PublicEventsFragment publicEventsFragment, UserEventsFragment userEventsFragment) : base(fragmentManager)
        {
            // The titles are read before the null checks, so a null owner fails here first.
            fragmentTitles = new string[]
            {
                owner.Resources.GetString(Resource.String.events_tab_special),
                owner.Resources.GetString(Resource.String.events_tab_explore),
                owner.Resources.GetString(Resource.String.events_tab_mine)
            };

            if (featuredEventsFragment == null) throw new ArgumentNullException(nameof(featuredEventsFragment));
            if (publicEventsFragment == null) throw new ArgumentNullException(nameof(publicEventsFragment));
            if (userEventsFragment == null) throw new ArgumentNullException(nameof(userEventsFragment));
            this.featuredEventsFragment = featuredEventsFragment;
            this.publicEventsFragment = publicEventsFragment;
            this.userEventsFragment = userEventsFragment;
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            // Any position outside 0 to 2 throws from the array index.
            return new Java.Lang.String(fragmentTitles[position]);
        }

        public override int Count
        {
            get
            {
                // This fixed count must agree with the title array length and with the switch
                // cases.
                return 3;
            }
        }

        public override Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    // Each call returns the stored instance, not a new fragment.
                    return featuredEventsFragment;
                case 1:
                    return publicEventsFragment;
                case 2:
                    return userEventsFragment;
                default:
                    throw new InvalidOperationException("Unknown fragment index requested");
            }
        }
    }
}
