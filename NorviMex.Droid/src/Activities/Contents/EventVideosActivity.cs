/*
 * Opens the videos of the event named by the intent's extra. It checks the extra, sets up the
 * toolbar, finds or adds the retained event-contents worker, and on a fresh start adds the videos
 * fragment for that event to the generic container.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Droid.Fragments.Videos;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Activities.Contents
{
	/// <summary>
	/// The videos of one event.
	/// </summary>
	[Activity(Label = "@string/Videos")]
	public class EventVideosActivity : AppCompatActivity, IEventVideosHost
	{
		/// <summary>
		/// Long extra with the event whose videos are shown; required.
		/// </summary>
		public const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		/// <summary>
		/// Builds the intent that opens the videos of an event.
		/// </summary>
		public static Intent NewIntent(Context caller, long eventId)
		{
			if (caller == null)
			{
				throw new ArgumentNullException(nameof(caller));
			}

			return new Intent(caller, typeof(EventVideosActivity)).PutExtra(EventIdArgument, eventId);
		}

		public EventContentsWorkerFragment workerFragment { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// A missing extra throws here, before the layout is set, so the -1 default below is
			// not used.
			if (!Intent.HasExtra(EventIdArgument))
			{
				throw new ArgumentNullException(EventIdArgument);
			}

			SetContentView(Resource.Layout.GenericFragmentContainer);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			workerFragment = ContentWorkers.Find<EventContentsWorkerFragment>(this);
			// After a recreation the fragment manager restores the videos fragment, and adding
			// another would stack a second copy.
			if (savedInstanceState == null)
			{
				var videosFragment = EventVideosFragment.NewInstance(Intent.GetLongExtra(EventIdArgument, -1));
				SupportFragmentManager.BeginTransaction().Add(Resource.Id.FragmentContainer, videosFragment).Commit();
			}
		}
	}
}
