using System;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Fragments.Exhibitors;
using NorviMex.Droid.WorkerFragments;
using Fragment = Android.Support.V4.App.Fragment;
using FragmentManager = Android.Support.V4.App.FragmentManager;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// The exhibitors of one event as three tabs (all, recommended, favourites) over one retained
	/// worker; an exhibitor's details open over the tabs, and Back returns to them.
	/// </summary>
	[Activity(Label = "@string/nav_exhibitors")]
	public class EventExhibitorsActivity : AppCompatActivity, IExhibitorFragmentCallbacks
	{
		/// <summary>
		/// Long extra with the event whose exhibitors are shown; required.
		/// </summary>
		public const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		[InjectView(Resource.Id.ExhibitorsTabLayout)]
		private TabLayout tabLayout;

		[InjectView(Resource.Id.ExhibitorTabsViewPager)]
		private ViewPager viewPager;

		private ExhibitorsWorkerFragment workerFragment;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (!Intent.HasExtra(EventIdArgument))
			{
				throw new ArgumentNullException(EventIdArgument);
			}
			long eventId = Intent.GetLongExtra(EventIdArgument, -1);

			SetContentView(Resource.Layout.ExhibitorsActivity);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			// The lists take the worker when they attach, so it exists before the pager is set up.
			workerFragment = SupportFragmentManager.FindFragmentByTag(nameof(ExhibitorsWorkerFragment)) as ExhibitorsWorkerFragment;
			if (workerFragment == null)
			{
				workerFragment = ExhibitorsWorkerFragment.NewInstance();
				SupportFragmentManager.BeginTransaction().Add(workerFragment, nameof(ExhibitorsWorkerFragment)).Commit();
			}

			viewPager.Adapter = new ExhibitorTabsAdapter(SupportFragmentManager,
				new[] { GetString(Resource.String.All), GetString(Resource.String.Recommended), GetString(Resource.String.Interests) },
				ExhibitorsListFragment.NewInstance(eventId), RecommendedExhibitorsFragment.NewInstance(eventId), InterestExhibitorsListFragment.NewInstance(eventId));
			tabLayout.SetupWithViewPager(viewPager);
		}

		public ExhibitorsWorkerFragment GetExhibitorsWorkerFragment()
		{
			return workerFragment;
		}

		/// <summary>
		/// Shows the exhibitor's details in place of the tabs until Back.
		/// </summary>
		public void OnExhibitorDetailsRequested(Exhibitor exhibitor)
		{
			ShowTabs(false);
			SupportFragmentManager.BeginTransaction()
				.Add(Resource.Id.FragmentContainer, ExhibitorDetailsFragment.NewInstance(exhibitor.EventId, exhibitor.CompanyId))
				.AddToBackStack(null)
				.Commit();
		}

		/// <summary>
		/// Flips the visitor's interest in the exhibitor through the worker, which updates every list.
		/// </summary>
		public void OnExhibitorInterestToggleRequested(Exhibitor exhibitor)
		{
			workerFragment.MarkUserInterestOnExhibitor(exhibitor, !exhibitor.HasUserInterest);
		}

		/// <summary>
		/// Back closes the details (the only back stack entry) and shows the tabs again.
		/// </summary>
		public override void OnBackPressed()
		{
			base.OnBackPressed();
			ShowTabs(true);
		}

		private void ShowTabs(bool visible)
		{
			tabLayout.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
			viewPager.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
		}

		/// <summary>
		/// Serves the three exhibitor lists with their titles.
		/// </summary>
		private class ExhibitorTabsAdapter : FragmentStatePagerAdapter
		{
			private readonly string[] titles;
			private readonly Fragment[] fragments;

			public ExhibitorTabsAdapter(FragmentManager fragmentManager, string[] titles, params Fragment[] fragments) : base(fragmentManager)
			{
				this.titles = titles;
				this.fragments = fragments;
			}

			public override int Count => fragments.Length;

			public override Fragment GetItem(int position) => fragments[position];

			public override Java.Lang.ICharSequence GetPageTitleFormatted(int position) => new Java.Lang.String(titles[position]);
		}
	}
}
