using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Fragments.Gallery;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Activities.Contents
{
	/// <summary>
	/// The photo albums of one event; an album's pictures replace the albums (Back returns), and
	/// a picture opens full screen.
	/// </summary>
	[Activity(Label = "@string/view_gallery_title")]
	public class EventGalleryActivity : AppCompatActivity, IGalleryFragmentHost, IGalleryDetailFragmentHost
	{
		/// <summary>
		/// Long extra with the event whose gallery is shown; required.
		/// </summary>
		public const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		/// <summary>
		/// Builds the intent that opens the gallery of an event.
		/// </summary>
		public static Intent NewIntent(Context caller, long eventId)
		{
			if (caller == null)
			{
				throw new ArgumentNullException(nameof(caller));
			}

			return new Intent(caller, typeof(EventGalleryActivity)).PutExtra(EventIdArgument, eventId);
		}

		public GalleryWorkerFragment WorkerFragment { get; private set; }

		public GalleryDetailWorkerFragment WorkerDetailFragment { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (!Intent.HasExtra(EventIdArgument))
			{
				throw new ArgumentNullException(EventIdArgument);
			}

			SetContentView(Resource.Layout.GenericFragmentContainer);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			WorkerFragment = ContentWorkers.Find<GalleryWorkerFragment>(this);
			WorkerDetailFragment = ContentWorkers.Find<GalleryDetailWorkerFragment>(this);
			if (savedInstanceState == null)
			{
				var albumsFragment = AlbumGalleryFragment.NewInstance(Intent.GetLongExtra(EventIdArgument, -1));
				SupportFragmentManager.BeginTransaction().Add(Resource.Id.FragmentContainer, albumsFragment).Commit();
			}
		}

		public void ChangeTitleToolbar(string title)
		{
			toolbar.Title = title;
		}

		public void ShowImageDetails(AlbumImage image)
		{
			StartActivity(EventGalleryImageViewActivity.MakeIntent(this, image.ImageUrl, image.Description));
		}
	}
}
