/*
 * Binds one Exhibitor into a list row: name, stand text, address, state, first phone number,
 * email, products, website, country flag, highlight bar and an interest heart animation. Views are
 * injected by Cheeseknife, and attribute-wired handlers react to taps on the heart, the row
 * container and the website label. While bound, the holder listens to the exhibitor's
 * UserInterestChanged and stops listening to the previous exhibitor on rebind, so the heart
 * follows interest changes. Heart and row taps are only raised as events for the owner to act on.
 * With disableInteraction set, the heart is hidden and those taps are ignored, but the website
 * link still opens.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Com.Lilarcor.Cheeseknife;
using Square.Picasso;
using System;
using System.Collections.Generic;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders.Utility;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Adapters.ViewHolders
{
    class ExhibitorOverviewViewHolder : RecyclerView.ViewHolder
    {
        [InjectView(Resource.Id.exhibitorListHighlightBar)]
        View highlightBar;

        [InjectView(Resource.Id.languageFlag)]
        ImageView flagImageView;

        [InjectView(Resource.Id.exhibitorName)]
        TextView exhibitorNameLabel;

        [InjectView(Resource.Id.exhibitorLocation)]
        TextView exhibitorLocationLabel;

        [InjectView(Resource.Id.exhibitorEmailAddress)]
        TextView exhibitorEmailAddressLabel;

        [InjectView(Resource.Id.exhibitorProducts)]
        TextView exhibitorProductsLabel;

        [InjectView(Resource.Id.exhibitorWebsite)]
        TextView exhibitorWebsiteLabel;

        [InjectView(Resource.Id.stateName)]
        TextView stateName;

        [InjectView(Resource.Id.physicalAddress)]
        TextView physicalAddress;

        [InjectView(Resource.Id.contactNumber)]
        TextView contactNumber;

        [InjectView(Resource.Id.exhibitorInterestIconView)]
        LottieAnimationView interestIconView;

        /// <summary>
        /// When set, the row is display-only: no heart is shown, and no interest or detail events
        /// are raised.
        /// </summary>
        bool disableInteraction;
        Context owner;
        Picasso picasso;
        FlagIconCache flagIconCache;
        Exhibitor boundExhibitor;

        public event EventHandler<Exhibitor> UserInterestToggleRequested;
        public event EventHandler<Exhibitor> ExhibitorDetailsRequested;

        public ExhibitorOverviewViewHolder(View itemView, Context owner, Picasso picasso, FlagIconCache flagIconCache, bool disableInteraction)
            : base(itemView)
        {
            // Injection runs first so the labels exist before the underline flag is applied at the
            // end of the constructor.
            Cheeseknife.Inject(this, itemView);

            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }
            if (flagIconCache == null)
            {
                throw new ArgumentNullException(nameof(flagIconCache));
            }

            this.disableInteraction = disableInteraction;
            this.owner = owner;
            this.picasso = picasso;
            this.flagIconCache = flagIconCache;

            // Underlines the website text so it reads as a tappable link.
            exhibitorWebsiteLabel.PaintFlags |= PaintFlags.UnderlineText;
        }

        public void BindToExhibitor(Exhibitor exhibitor)
        {
            if (exhibitor == null)
            {
                throw new ArgumentNullException(nameof(exhibitor));
            }

            // A reused holder must detach from the exhibitor it showed before. Otherwise that
            // exhibitor's interest changes would redraw this row's heart.
            if (boundExhibitor != null)
            {
                boundExhibitor.UserInterestChanged -= OnExhibitorInterestChanged;
            }

            boundExhibitor = exhibitor;
            boundExhibitor.UserInterestChanged += OnExhibitorInterestChanged;

            exhibitorNameLabel.Text = boundExhibitor.Name;
            // The stand_details_text resource is filled with PavilionName as argument 0 and
            // StandNumber as argument 1.
            exhibitorLocationLabel.Text = string.Format(owner.GetString(Resource.String.stand_details_text), exhibitor.PavilionName, exhibitor.StandNumber);
            physicalAddress.Text = exhibitor.PhysicalAddress;
            stateName.Text = exhibitor.StateName;

            var phoneNumbers = exhibitor.ContactPhoneNumbers as IList<string>;
            // Only the first phone number is shown; the cast gives null if the collection is not
            // an IList, and an empty list shows no number.
            contactNumber.Text = string.Format("{0}: {1}", owner.GetString(Resource.String.Tel), phoneNumbers.Count > 0 ? phoneNumbers[0] : "");
            exhibitorEmailAddressLabel.Text = boundExhibitor.ContactEmail;
            exhibitorProductsLabel.Text = boundExhibitor.ProductsString;
            exhibitorWebsiteLabel.Text = boundExhibitor.Website;

            // Set in both directions because a reused row may still carry the previous exhibitor's
            // state.
            if (string.IsNullOrEmpty(exhibitor.Website))
            {
                exhibitorWebsiteLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                exhibitorWebsiteLabel.Visibility = ViewStates.Visible;
            }


            // The cache may have no icon for the country code. In that case the flag view is
            // hidden, not left showing an older flag.
            var flagDrawable = flagIconCache.GetFlagIcon(exhibitor.CountryCode);
            if (flagDrawable != null)
            {
                flagImageView.SetImageDrawable(flagDrawable);
                flagImageView.Visibility = ViewStates.Visible;

            }
            else
            {
                flagImageView.Visibility = ViewStates.Gone;
            }

            SetupInterestIcon();
            // A fresh highlight colour is requested on every bind.
            var highlightColor = DataListsHelper.GetNextHighlightColor(owner);
            highlightBar.Background = new ColorDrawable(highlightColor);
        }

        /// <summary>
        /// Progress is reset to 0, and then an animation is chosen. Only a change from not
        /// interested to interested plays EventFollowedAnimation. Every other case, including the
        /// first bind with no previous value, plays the static asset for the current state. For
        /// example, previous false and now true animates the follow, while previous true and now
        /// false shows EmptyHeartStatic.
        /// </summary>
        void SetupInterestIcon(bool? previousInterestValue = null)
        {
            if (disableInteraction)
            {
                interestIconView.Visibility = ViewStates.Gone;
                return;
            }

            interestIconView.Progress = 0;
            if (previousInterestValue.HasValue &&
                previousInterestValue.Value == false &&
                boundExhibitor.HasUserInterest == true)
            {
                interestIconView.SetAnimation("EventFollowedAnimation.json");
                interestIconView.PlayAnimation();
            }
            else
            {
                if (boundExhibitor.HasUserInterest == true)
                {
                    interestIconView.SetAnimation("EventFollowedStatic.json");
                }
                else
                {
                    interestIconView.SetAnimation("EmptyHeartStatic.json");
                }

                interestIconView.PlayAnimation();
            }
        }

        /// <summary>
        /// The event passes the exhibitor's interest value from before the change, which decides
        /// whether the follow animation plays.
        /// </summary>
        void OnExhibitorInterestChanged(object sender, bool previousInterestValue)
        {
            SetupInterestIcon(previousInterestValue);
        }

        /// <summary>
        /// Ignored before the first bind or when interaction is disabled. Otherwise the owner
        /// decides how to toggle interest.
        /// </summary>
        [InjectOnClick(Resource.Id.exhibitorInterestIconView)]
        public void OnExhibitorInterestIconViewClicked(object source, EventArgs args)
        {
            if (boundExhibitor == null || disableInteraction)
            {
                return;
            }

            UserInterestToggleRequested?.Invoke(this, boundExhibitor);
        }

        [InjectOnClick(Resource.Id.exhibitorOverviewContainer)]
        public void OnExhibitorOverviewContainerClicked(object source, EventArgs args)
        {
            if (boundExhibitor == null || disableInteraction)
            {
                return;
            }

            ExhibitorDetailsRequested?.Invoke(this, boundExhibitor);
        }

        /// <summary>
        /// This handler does not check disableInteraction, so the link works on read-only rows too.
        /// </summary>
        [InjectOnClick(Resource.Id.exhibitorWebsite)]
        public void OnExhibitorWebsiteLabelClicked(object source, EventArgs args)
        {
            if (boundExhibitor == null)
            {
                return;
            }

            Android.Net.Uri websiteUri;
            try
            {
                // A parse failure of any kind just abandons the tap.
                websiteUri = Android.Net.Uri.Parse(boundExhibitor.Website);
            }
            catch (Exception)
            {
                // Invalid website URI
                return;
            }

            if (string.IsNullOrEmpty(websiteUri.Scheme))
            {
                // No scheme specified means that we cannot load the link in the default browser
                // So prefix the URL with the HTTP scheme which should load it in a browser
                websiteUri = Android.Net.Uri.Parse("http://" + boundExhibitor.Website);
            }

            // A view intent carrying the URI lets the system choose an app that can open it,
            // started from the owner context.
            var launchWeb = new Intent(Intent.ActionView);
            launchWeb.SetData(websiteUri);
            owner.StartActivity(launchWeb);
        }
    }
}
