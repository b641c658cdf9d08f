/*
 * Shows one event's media under a toolbar, with a horizontal row of two pills above the fragment
 * container. Picking a pill sets the toolbar title to the pill's title and replaces the
 * container's fragment with either the album gallery or the videos list for the event id read from
 * the intent. The retained workers are found or added before any fragment is shown, so the
 * fragments can take them from this host. On a fresh start the gallery pill is shown.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Fragments.Gallery;
using NorviMex.Droid.Fragments.Videos;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Activities.Contents
{
	/// <summary>
	/// The media of one event: pills choose between the photo albums and the videos, shown below
	/// them; the first pill is chosen at the start.
	/// </summary>
	[Activity(Label = "@string/nav_media")]
	public class EventMediaActivity : AppCompatActivity, IPillsMediaHost, IGalleryFragmentHost, IGalleryDetailFragmentHost, IEventVideosHost
	{
		/// <summary>
		/// Long extra with the event whose media are shown; required.
		/// </summary>
		public const string EventIdArgument = "EventIdArgument";

		/// <summary>
		/// ShowMedia tests only for VideosMediaId, so this id and any other show the albums.
		/// </summary>
		private const long GalleryMediaId = 0;
		private const long VideosMediaId = 1;

		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		[InjectView(Resource.Id.PillsMediaRecyclerView)]
		private RecyclerView pillsView;

		/// <summary>
		/// Read once in OnCreate; the missing-extra check comes first, so the -1 default is not
		/// used.
		/// </summary>
		private long eventId;

		/// <summary>
		/// Builds the intent that opens the media of an event.
		/// </summary>
		public static Intent NewIntent(Context caller, long eventId)
		{
			if (caller == null)
			{
				throw new ArgumentNullException(nameof(caller));
			}

			return new Intent(caller, typeof(EventMediaActivity)).PutExtra(EventIdArgument, eventId);
		}

		public GalleryWorkerFragment WorkerFragment { get; private set; }

		public GalleryDetailWorkerFragment WorkerDetailFragment { get; private set; }

		/// <summary>
		/// The event-contents worker; it differs from the gallery's WorkerFragment only in the case
		/// of its name.
		/// </summary>
		public EventContentsWorkerFragment workerFragment { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (!Intent.HasExtra(EventIdArgument))
			{
				throw new ArgumentNullException(EventIdArgument);
			}
			eventId = Intent.GetLongExtra(EventIdArgument, -1);

			SetContentView(Resource.Layout.EventMedia);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			// Each worker is looked up by its type name, so a recreated activity gets back the
			// same retained instances.
			WorkerFragment = ContentWorkers.Find<GalleryWorkerFragment>(this);
			WorkerDetailFragment = ContentWorkers.Find<GalleryDetailWorkerFragment>(this);
			workerFragment = ContentWorkers.Find<EventContentsWorkerFragment>(this);

			var media = new List<Media>
			{
				new Media { Id = GalleryMediaId, Title = GetString(Resource.String.view_gallery_title) },
				new Media { Id = VideosMediaId, Title = GetString(Resource.String.Videos) },
			};
			var pillsAdapter = new PillsMediaAdapter(this, media);
			// Each tap retitles the toolbar and swaps the fragment; nothing else records which
			// pill is chosen.
			pillsAdapter.MediaSelected += (sender, selected) => ShowMedia(selected);
			pillsView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false));
			pillsView.SetAdapter(pillsAdapter);
			// After a recreation the fragment manager restores the last fragment shown, so none is
			// added here.
			if (savedInstanceState == null)
			{
				ShowMedia(media[0]);
			}
		}

		public void ChangeTitleMediaToolbar(string title)
		{
			toolbar.Title = title;
		}

		/// <summary>
		/// The gallery's titles (an album's name) go to the media toolbar.
		/// </summary>
		public void ChangeTitleToolbar(string title)
		{
			ChangeTitleMediaToolbar(title);
		}

		public void ShowImageDetails(AlbumImage image)
		{
			StartActivity(EventGalleryImageViewActivity.MakeIntent(this, image.ImageUrl, image.Description));
		}

		private void ShowMedia(Media media)
		{
			ChangeTitleMediaToolbar(media.Title);
			// For example, the pill with Id 1 gives EventVideosFragment and the pill with Id 0
			// gives AlbumGalleryFragment.
			Android.Support.V4.App.Fragment fragment = media.Id == VideosMediaId
				? EventVideosFragment.NewInstance(eventId)
				: AlbumGalleryFragment.NewInstance(eventId);
			// No back stack entry is added, so Back does not undo a switch between pills.
			SupportFragmentManager.BeginTransaction().Replace(Resource.Id.FragmentContainer, fragment).Commit();
		}
	}
}
