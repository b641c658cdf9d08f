/*
 * Runs the event-details tutorial as a chain of two showcase overlays. OnEventInfoShown asks
 * TutorialPreferencesStore whether the tutorial has run enough times, and if not, highlights the
 * floating action menu. Hiding that overlay opens a second overlay on the follow-event toggle.
 * Hiding the second overlay adds one completed run to the stored count. Every overlay is built by
 * the same helper from the owning fragment's activity, strings and resources, so the owner must
 * stay attached to an activity while the chain runs.
 */
using System;

using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Amlcurran.Showcaseview;
using Com.Github.Amlcurran.Showcaseview.Targets;
using Android.Support.V4.Content;
using Android.Support.V7.Graphics.Drawable;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.TutorialControllers
{
	public class EventDetailsTutorialController
	{
		private EventDetailsFragment owner;
		private bool fabButtonHelpShown;

		public EventDetailsTutorialController(EventDetailsFragment owner)
		{
			// The owner's Activity is the Context used for preferences, buttons and overlays, so a
			// detached fragment is rejected here, before any tutorial step can run.
			if(owner == null)
			{
				throw new ArgumentNullException("owner");
			}

			if(owner.Activity == null)
			{
				throw new InvalidOperationException("The event details fragment must be attached to a context before creating this object");
			}

			this.owner = owner;
		}

		public void OnEventInfoShown()
		{
			// The fragment can detach after construction, so the tutorial is skipped silently
			// rather than reaching the store with a null context.
			if(owner.Activity == null)
			{
				return;
			}

			// The store reports true only once its counter reaches its limit, so the tutorial
			// keeps appearing on each visit until two runs have been completed.
			fabButtonHelpShown = TutorialPreferencesStore.EventDetailsFABTutorialShown(owner.Activity);

			if(!fabButtonHelpShown)
			{
				ShowFABButtonHelp();
			}
		}

		public void ShowFABButtonHelp()
		{
			ShowcaseView showcase = SpawnShowcaseView(owner.FABMenu.MenuIconView,
													  Resource.String.directory_details_fab_tutorial_title,
													  Resource.String.directory_details_fab_tutorial_description);

			// Opening the floating menu while its overlay is still visible dismisses the overlay,
			// so the overlay never sits on top of the expanded menu.
			owner.FABMenu.MenuToggle += 
				(sender, e) =>
				{
					if (e.Opened && showcase.Visibility == ViewStates.Visible)
					{
						showcase.Hide();
					}
				};

			// The follow-event step starts only after the floating-menu overlay has been hidden,
			// so the two overlays are never on screen together.
			showcase.ShowcaseViewHide += (e, q) => OnEventDetailsFABTutorialHidden();
		}

		private void OnEventDetailsFABTutorialHidden()
		{
			ShowFollowEventTutorial();
		}

		private void ShowFollowEventTutorial()
		{
			var followEventShowcase = SpawnShowcaseView(owner.FollowEventToggleView,
												  Resource.String.event_details_follow_tutorial_title,
												  Resource.String.event_details_follow_tutorial_description,
                                                  Resource.String.btn_got_it);
												

			followEventShowcase.ShowcaseViewHide += (e, q) => OnFollowEventTutorialHidden();
		}

		/// <summary>
		/// A run counts toward the limit only when the second overlay is hidden; a run that stops
		/// after the first overlay is not recorded.
		/// </summary>
		private void OnFollowEventTutorialHidden()
		{
			TutorialPreferencesStore.SetEventDetailsFABTutorialShown(owner.Activity, true);
		}

		private ShowcaseView SpawnShowcaseView(View target, int title, int description, int buttonText = Resource.String.btn_ok)
		{
		    // Resolves the resource ids through the owner's strings. When no button id is given,
		    // the OK label is used.
		    return SpawnShowcaseView(target, owner.GetString(title), owner.GetString(description), owner.GetString(buttonText));
		}

	    private ShowcaseView SpawnShowcaseView(View target, string title, string description, string buttonText = null)
	    {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (title == null)
            {
                throw new ArgumentNullException("title");
            }

            if (description == null)
            {
                throw new ArgumentNullException("description");
            }

            // Both null and empty button text fall back to the OK label, so the button always
            // shows some text.
            if (string.IsNullOrEmpty(buttonText))
            {
                buttonText = owner.GetString(Resource.String.btn_ok);
            }

			// A styled button is built here and passed to ReplaceEndButton below, so it takes the
			// place of the overlay's own dismiss button.
			AppCompatButton okButton = new AppCompatButton(owner.Activity);
	        okButton.Text = buttonText;
	        okButton.SetBackgroundResource(Resource.Drawable.btn_blue);
	        okButton.SetTextColor(owner.Resources.GetColor(Resource.Color.norvimexWhiteColor));

			// Places the button at the bottom centre of the overlay, with the general_margin
			// dimension on all four sides.
			RelativeLayout.LayoutParams lps = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			lps.AddRule(LayoutRules.AlignParentBottom);
			lps.AddRule(LayoutRules.CenterHorizontal);

			int layoutMargins = (int)owner.Resources.GetDimension(Resource.Dimension.general_margin);
			lps.SetMargins(layoutMargins, layoutMargins, layoutMargins, layoutMargins);

	        // BlockAllTouches stops taps from reaching the screen behind the overlay, so the user
	        // has to use the button to move on.
	        ShowcaseView showcase = new ShowcaseView.Builder(owner.Activity)
	            .SetTarget(new ViewTarget(target))
	            .SetContentTitle(title)
	            .SetContentText(description)
	            .WithMaterialShowcase()
	            .SetStyle(Resource.Style.TutorialTextStyle)
	            .ReplaceEndButton(okButton)
	            .BlockAllTouches()
	            .Build();
	        showcase.SetButtonPosition(lps);

	        return showcase;
	    }
	}
}
