using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.Utility;
using NorviMex.Droid.ViewModels;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// The home: the featured, public and "my events" lists as tabs. It keeps the lists' worker
	/// fragment, fetches the public lists through an EventsLoader, and passes on the follow changes
	/// that other screens broadcast.
	/// </summary>
	[Activity(Label = "@string/ApplicationName")]
	public class EventsActivity : AppCompatActivity, IEventListFragmentHost, UserEventsFragment.ICallbacks, LoaderManager.ILoaderCallbacks
	{
		private const int EventsLoaderId = 1;
		private const int PublicEventsTabPosition = 1;

		/// <summary>
		/// Set when the tutorial has just been left: the event details screen then shows how to
		/// follow an event, once.
		/// </summary>
		public static bool tutorialFollowing;

		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		[InjectView(Resource.Id.EventsTabs)]
		private TabLayout tabLayout;

		[InjectView(Resource.Id.PagerMainEvents)]
		private ViewPager viewPager;

		private PublicEventsFragment publicEventsFragment;
		private EventsLoader eventsLoader;
		private DotNetBroadcastReceiver userEventsChangedReceiver;
		private readonly List<NorviMexEvent> userEventChanges = new List<NorviMexEvent>();

		public EventListsWorkerFragment WorkerFragment { get; private set; }

		public IEnumerable<NorviMexEvent> UserEventChanges => this.userEventChanges;

		public event EventHandler<NorviMexEvent> UserEventsChanged;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.Home);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			// A headless, retained worker; the list fragments read it from here when they attach.
			WorkerFragment = SupportFragmentManager.FindFragmentByTag(nameof(EventListsWorkerFragment)) as EventListsWorkerFragment;
			if (WorkerFragment == null)
			{
				WorkerFragment = new EventListsWorkerFragment();
				SupportFragmentManager.BeginTransaction().Add(WorkerFragment, nameof(EventListsWorkerFragment)).Commit();
			}

			this.eventsLoader = (EventsLoader)SupportLoaderManager.InitLoader(EventsLoaderId, null, this);

			this.publicEventsFragment = new PublicEventsFragment();
			viewPager.Adapter = new EventTabsAdapter(SupportFragmentManager, this, new FeaturedEventsFragment(),
				this.publicEventsFragment, new UserEventsFragment());
			tabLayout.SetupWithViewPager(viewPager);
			// The home opens on the public events, once the pager has shown its first page.
			viewPager.Post(ShowPublicEventsList);

			var broadcastManager = LocalBroadcastManager.GetInstance(this);
			this.userEventsChangedReceiver = new DotNetBroadcastReceiver(broadcastManager);
			this.userEventsChangedReceiver.BroadcastReceived += OnUserEventsChangedBroadcast;
			broadcastManager.RegisterReceiver(this.userEventsChangedReceiver, new IntentFilter(UserEventsFragment.UserEventsChangedEvent));
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Disposing the receiver unregisters it.
			this.userEventsChangedReceiver.Dispose();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.HomeNavigationMenu, menu);
			return true;
		}

		/// <summary>
		/// The menu's "about" item opens the app info.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Resource.Id.AboutNorviMexMenuItem)
			{
				StartActivity(new Intent(this, typeof(AppInfoActivity)));
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		public void ShowEventDetails(NorviMexEvent selectedEvent)
		{
			StartActivity(EventDetailsActivity.NewIntent(this, selectedEvent));
		}

		public void ShowPublicEventsList()
		{
			viewPager.CurrentItem = PublicEventsTabPosition;
		}

		public void FetchTodaysPublicEvents()
		{
			this.eventsLoader.FetchTodaysPublicEvents();
		}

		public void FetchFutureEvents(int eventsCount)
		{
			this.eventsLoader.FetchFutureEvents(eventsCount);
		}

		public void FetchPastEvents(int eventsCount)
		{
			this.eventsLoader.FetchPastEvents(eventsCount);
		}

		public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args)
		{
			return new EventsLoader(this);
		}

		public void OnLoaderReset(Android.Support.V4.Content.Loader loader)
		{
		}

		public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
		{
			var response = data as EventsLoader.Response<IEnumerable<NorviMexEvent>>;
			if (response == null)
			{
				return;
			}

			switch (response.ResponseType)
			{
				case EventsLoader.ResponseType.TodaysPublicEvents:
					this.publicEventsFragment.OnTodaysPublicEventsResponseArrived(response);
					break;
				case EventsLoader.ResponseType.FuturePublicEvents:
					this.publicEventsFragment.OnFuturePublicEventsResponseArrived(response);
					break;
				case EventsLoader.ResponseType.PastPublicEvents:
					this.publicEventsFragment.OnPastPublicEventsResponseArrived(response);
					break;
			}
		}

		/// <summary>
		/// A follow or unfollow made on another screen: kept for the lists made later, told to the
		/// worker and to the lists shown now.
		/// </summary>
		private void OnUserEventsChangedBroadcast(object sender, Intent intent)
		{
			var parceledEvent = intent.GetParcelableExtra(UserEventsFragment.UserEventChangeExtra) as ParcelableNorviMexEvent;
			if (parceledEvent == null)
			{
				return;
			}

			var changedEvent = parceledEvent.Unpack();
			this.userEventChanges.Add(changedEvent);
			WorkerFragment.AddEventSubscriptionChange(changedEvent);
			UserEventsChanged?.Invoke(this, changedEvent);
		}
	}
}
