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
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Activities.Handlers;
using NorviMex.Droid.Configuration;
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
		private IAuthenticationStore authStore;
		private IAuthenticationWorker authWorker;

		public EventListsWorkerFragment WorkerFragment { get; private set; }

		public IEnumerable<NorviMexEvent> UserEventChanges => this.userEventChanges;

		public event EventHandler<NorviMexEvent> UserEventsChanged;

		[Inject]
		public void ProvideDependencies(IAuthenticationStore authStore, IAuthenticationWorker authWorker)
		{
			if (authStore == null)
			{
				throw new ArgumentNullException(nameof(authStore));
			}
			if (authWorker == null)
			{
				throw new ArgumentNullException(nameof(authWorker));
			}

			this.authStore = authStore;
			this.authWorker = authWorker;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			ServiceLocator.Inject(this);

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
			MenuInflater.Inflate(Resource.Menu.ProfileMenu, menu);
			menu.FindItem(Resource.Id.UpdateProfileMenuItem).SetVisible(false);
			menu.FindItem(Resource.Id.ShareProfileMenuItem).SetVisible(false);
			return true;
		}

		/// <summary>
		/// Your profile and Log out are there for a logged-in user.
		/// </summary>
		public override bool OnPrepareOptionsMenu(IMenu menu)
		{
			menu.FindItem(Resource.Id.ProfileMenuItem).SetVisible(this.authStore.UserIsLoggedIn);
			menu.FindItem(Resource.Id.LogOutMenuItem).SetVisible(this.authStore.UserIsLoggedIn);
			return base.OnPrepareOptionsMenu(menu);
		}

		/// <summary>
		/// The menu's "about" item opens the app info, "your profile" the profile, and "log out" asks first.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.AboutNorviMexMenuItem:
					StartActivity(new Intent(this, typeof(AppInfoActivity)));
					return true;
				case Resource.Id.ProfileMenuItem:
					StartActivity(new Intent(this, typeof(ProfileActivity)));
					return true;
				case Resource.Id.LogOutMenuItem:
					new Android.Support.V7.App.AlertDialog.Builder(this)
						.SetMessage(Resource.String.LogOutMessage)
						.SetPositiveButton(Resource.String.LogOut, (sender, e) => LogOut())
						.SetNegativeButton(Resource.String.action_cancel, (sender, e) => { })
						.Show();
					return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Ends the session, then tells the screens that listen for LogoutCompletedAction.
		/// </summary>
		private async void LogOut()
		{
			try
			{
				await this.authWorker.LogoutAsync();
			}
			catch (Exception)
			{
				Toast.MakeText(this, Resource.String.error_generic_api_service, ToastLength.Long).Show();
				return;
			}

			LocalBroadcastManager.GetInstance(this).SendBroadcast(new Intent(AuthEventsHandler.LogoutCompletedAction));
			InvalidateOptionsMenu();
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
