/*
 * Hosts the blueprints screen for one event. NewIntent stores the event id as an intent extra, and
 * OnCreate reads it back and rejects a missing id. OnCreate then sets up the layout, toolbar and
 * injected services, and adds the blueprints fragment. The two worker properties find their
 * headless fragment by tag and add a new one when none is found. Picking an image opens a separate
 * image viewer activity with that image's URL and description.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V4.App;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments.Blueprints;
using NorviMex.Droid.Fragments.Gallery;

using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Activities.Contents
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class EventBlueprintsActivity : AppCompatActivity, IGalleryFragmentHost, IGalleryDetailFragmentHost
    {
		public const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.event_contents_toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		private long eventId;

		/// <summary>
		/// Builds the only intent shape OnCreate accepts. The id goes under EventIdArgument, so a
		/// caller that skips this method must use the same key.
		/// </summary>
		public static Intent NewIntent(Context caller, long eventId)
		{
			if (caller == null)
			{
				throw new System.ArgumentNullException(nameof(caller));
			}

			Intent activityIntent = new Intent(caller, typeof(EventBlueprintsActivity));
			activityIntent.PutExtra(EventIdArgument, eventId);
			return activityIntent;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// -1 is both the start value and the GetLongExtra default, so a missing extra and an
			// explicit id of -1 are both rejected below.
			this.eventId = -1;

			if (this.Intent.Extras != null && this.Intent.HasExtra(EventIdArgument))
			{
				this.eventId = this.Intent.GetLongExtra(EventIdArgument, -1);
			}

			if (this.eventId == -1)
			{
				throw new System.ArgumentNullException(EventIdArgument);
			}

			SetContentView(Resource.Layout.Content_Host);

			// Injection must come after SetContentView because the toolbar field is bound from the
			// inflated layout, and it is used right after.
			Cheeseknife.Inject(this);
			ServiceLocator.Inject(this);

			SetSupportActionBar(toolbar);
			toolbar.Title = GetString(Resource.String.blueprints_title);

			// The fragment is added only on a fresh start. On recreation the fragment manager
			// restores the existing blueprints fragment, and adding another would place a second
			// one in the container.
			if (savedInstanceState == null)
			{
				var blueprintsFragment = BlueprintsFragment.NewInstance(eventId);
				this.SupportFragmentManager.BeginTransaction().Add(Resource.Id.blueprints_fragment_container, blueprintsFragment).Commit();
			}
		}

        public GalleryWorkerFragment WorkerFragment
        {
            get
            {
                // The tag is the type name, so each call looks up the same fragment instead of
                // creating a new worker every time.
                var worker = SupportFragmentManager.FindFragmentByTag(nameof(GalleryWorkerFragment)) as GalleryWorkerFragment;
                if (worker == null)
                {
                    worker = new GalleryWorkerFragment();
                    SupportFragmentManager.BeginTransaction().Add(worker, nameof(GalleryWorkerFragment)).Commit();
                }

                return worker;
            }
        }

        public GalleryDetailWorkerFragment WorkerDetailFragment
        {
            get
            {
                var worker = SupportFragmentManager.FindFragmentByTag(nameof(GalleryDetailWorkerFragment)) as GalleryDetailWorkerFragment;
                if (worker == null)
                {
                    worker = new GalleryDetailWorkerFragment();
                    SupportFragmentManager.BeginTransaction().Add(worker, nameof(GalleryDetailWorkerFragment)).Commit();
                }

                return worker;
            }
        }

        public void ChangeTitleToolbar(string title)
        {
            toolbar.Title = GetString(Resource.String.blueprints_title);
        }

        public void ShowImageDetails(AlbumImage image)
        {
            // Only the image URL and description are passed on, not the AlbumImage itself.
            var activityIntent = EventGalleryImageViewActivity.MakeIntent(this, image.ImageUrl, image.Description);
            StartActivity(activityIntent);
        }
    }
}
