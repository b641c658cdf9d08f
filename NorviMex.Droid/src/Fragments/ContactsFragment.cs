/*
 * Shows a signed-in user's contacts for one event, or a list of event manifests to pick from when
 * no event is anchored. A single ContactsLoader serves both requests, and OnLoadFinished routes
 * each result by response type to OnContactsLoaded or OnContactManifestsLoaded. Those handlers
 * then choose between the list, the error panel and the loading panel. The anchored event id is
 * kept per user in shared preferences and re-read on every start. UiState holds the display stage,
 * error state, search filter and a pending add-contact request across recreation. Search text,
 * sync-completed broadcasts and error-action taps all lead back into LoadContacts or
 * LoadContactManifests, and every navigation request goes to the host activity through
 * INavigationCallbacks.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Con = Android.Content;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.DataRenderers;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.ViewModels;
using Android.Support.V4.Content;
using NorviMex.Droid.Utility;
using Square.Picasso;
using Android.Support.V7.Widget;
using System.Threading;
using NorviMex.Droid.Activities.Handlers;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.WorkerFragments.Observables;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.Utilities.Extensions;
using System.Collections.Generic;
using Android.Support.Design.Widget;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using System.Linq;
using Android.Database.Sqlite;
using Android.Support.V7.App;
using Android.Support.V4.View;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace NorviMex.Droid.Fragments
{
	/// <summary>
	/// Acts as its own loader callback, search-text listener, floating-menu button listener and
	/// search-item expand listener, so the framework calls each of those callbacks below directly.
	/// </summary>
	public class ContactsFragment : Fragment, LoaderManager.ILoaderCallbacks, SearchView.IOnQueryTextListener, View.IOnClickListener, MenuItemCompat.IOnActionExpandListener
	{
		/// <summary>
		/// Implemented by the host activity; OnAttach rejects any other context. Event ids passed
		/// out here are the anchored event id or the bound manifest's event id.
		/// </summary>
		public interface INavigationCallbacks
		{
			void OnContactAdditionRequested(long eventId, string defaultName, ContactIdSource idSource);
			void ShowContactDetails(Contact selectedContact, long eventId);
			void ShowLoginScreen();
			void ShowDownloadReportView(long eventId);
		}

		/// <summary>
		/// Loader ids; the enum value is the id passed to InitLoader and checked again in
		/// OnCreateLoader and OnLoadFinished.
		/// </summary>
		enum Loaders
		{
			Contacts
		}

		/// <summary>
		/// Tells the host how the new contact's id is to be obtained; each value matches one of the
		/// three floating menu buttons.
		/// </summary>
		public enum ContactIdSource
		{
			AutomaticId,
			ManualInput,
			CameraScan
		}

		/// <summary>
		/// Which of the two lists the shared RecyclerView is showing; it decides what a sync
		/// broadcast or a restart reloads.
		/// </summary>
		enum DisplayStages
		{
			Manifests,
			Contacts
		}

		/// <summary>
		/// Selects the text of the error panel and what tapping its action text does; with NoError,
		/// ShowErrorContainer returns without changing any views.
		/// </summary>
		enum ErrorStates
		{
			NoError,
			NoContacts,
			ContactsLoadError,
			ManifestsLoadError,
			UserMustLogin,
			NoContactsMatchFilter
		}

		/// <summary>
		/// Parcelable snapshot of the fragment's view state, saved under the key uiState in
		/// OnSaveInstanceState and read back in OnCreate.
		/// </summary>
		class UiState : Java.Lang.Object, IParcelable, IParcelRestorable
		{
			/// <summary>
			/// Exposed as the static CREATOR field that Android looks up when it unparcels this
			/// type.
			/// </summary>
			[Java.Interop.ExportField("CREATOR")]
			public static IParcelableCreator GetCreator()
			{
				return new IRestorableParcelableCreator<UiState>();
			}

			internal ErrorStates ErrorState { get; set; }
			internal string ContactTextFilter { get; set; }
			internal bool ShowingFilterDialog { get; set; }
			internal bool ShowingSearchBar { get; set; }
			internal DisplayStages DisplayStage { get; set; }
			/// <summary>
			/// Event id for which the add-contact menu should be opened once contacts load; -1
			/// means no request is pending.
			/// </summary>
			internal long PendingContactAdditionRequestEventId { get; set; }

			public UiState() : base()
			{
				// -1 is the no-pending-request value tested in OnContactsLoaded and
				// OnContactManifestsLoaded.
				PendingContactAdditionRequestEventId = -1;
			}

			public int DescribeContents()
			{
				return 0;
			}

			/// <summary>
			/// Reads fields in exactly the order WriteToParcel writes them: two enum ints, the
			/// filter string, two bools as ints, then the long. Changing one side without the other
			/// shifts every later field.
			/// </summary>
			public void RestoreFromParcel(Parcel source)
			{
				ErrorState = (ErrorStates)source.ReadInt();
				DisplayStage = (DisplayStages)source.ReadInt();
				ContactTextFilter = source.ReadString();
				// Bools are stored as 1 or 0; any value other than 1 reads back as false.
				ShowingFilterDialog = source.ReadInt() == 1;
				ShowingSearchBar = source.ReadInt() == 1;
				PendingContactAdditionRequestEventId = source.ReadLong();
			}

			public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags)
			{
				dest.WriteInt((int)ErrorState);
				dest.WriteInt((int)DisplayStage);
				dest.WriteString(ContactTextFilter);
				dest.WriteInt(ShowingFilterDialog ? 1 : 0);
				dest.WriteInt(ShowingSearchBar ? 1 : 0);
				dest.WriteLong(PendingContactAdditionRequestEventId);
			}
		}

		/// <summary>
		/// Manifest picker list. Position 0 is always a header, followed by one row per manifest,
		/// or by a single no-manifests row when the list is empty.
		/// </summary>
		class ManifestsRecyclerViewAdapter : RecyclerView.Adapter
		{
			enum ItemViewType
			{
				Header,
				NoManifestsRow,
				ManifestRow
			}

			/// <summary>
			/// Raised with the manifest whose card was tapped; it is forwarded from the view
			/// holder's own event.
			/// </summary>
			public event EventHandler<EventContactsManifest> ManifestSelected;

			IEnumerable<EventContactsManifest> manifests;
			LayoutInflater layoutInflater;
			Con.Context owner;
			ContactsManifestRenderer manifestsRenderer;

			public ManifestsRecyclerViewAdapter(Con.Context owner, ContactsManifestRenderer manifestsRenderer)
			{
				if (owner == null)
					throw new ArgumentNullException(nameof(owner));
				if (manifestsRenderer == null)
					throw new ArgumentNullException(nameof(manifestsRenderer));

				this.owner = owner;
				this.manifestsRenderer = manifestsRenderer;
				layoutInflater = LayoutInflater.From(owner);
				// Starts empty so that ItemCount and GetItemViewType work before the first
				// SwapManifests.
				manifests = new EventContactsManifest[0];
			}

			/// <summary>
			/// Replaces the list and redraws all rows. The enumerable is kept as given and is
			/// enumerated again on each count or bind.
			/// </summary>
			public void SwapManifests(IEnumerable<EventContactsManifest> manifests)
			{
				if (manifests == null)
					throw new ArgumentNullException(nameof(manifests));

				this.manifests = manifests;
				NotifyDataSetChanged();
			}

			/// <summary>
			/// Header plus rows: three manifests give 4 items, while an empty list gives 2 (the
			/// header and the no-manifests row).
			/// </summary>
			public override int ItemCount {
				get {
					if (!manifests.Any())
						return 2;
					return manifests.Count() + 1;
				}
			}

			/// <summary>
			/// With an empty list, position 1 is the no-manifests row; otherwise every position
			/// after 0 is a manifest row.
			/// </summary>
			public override int GetItemViewType(int position)
			{
				if (position == 0)
					return (int)ItemViewType.Header;
				if (!manifests.Any() && position == 1)
					return (int)ItemViewType.NoManifestsRow;
				return (int)ItemViewType.ManifestRow;
			}

			/// <summary>
			/// Header and no-manifests rows get their content when they are created, so only
			/// manifest rows bind here.
			/// </summary>
			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				var viewType = (ItemViewType)holder.ItemViewType;
				switch (viewType) {
					case ItemViewType.Header:
						break;
					case ItemViewType.ManifestRow:
						// Position is offset by one for the header, so position 1 shows the first
						// manifest.
						EventContactsManifest manifest = manifests.ElementAt(position - 1);
						((ManifestViewHoder)holder).BindToManifest(manifest);
						break;
					case ItemViewType.NoManifestsRow:
						break;
				}
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				switch ((ItemViewType)viewType) {
					case ItemViewType.Header: {
							// No text is set on the header card here; it keeps whatever the layout
							// holds.
							var itemView = layoutInflater.Inflate(Resource.Layout.CardViewCenteredSingleLine, parent, false);
							return new DummyViewHolder(itemView);
						}
					case ItemViewType.NoManifestsRow: {
							var itemView = layoutInflater.Inflate(Resource.Layout.CardViewCenteredSingleLine, parent, false);
							itemView.FindViewById<TextView>(Resource.Id.CardContentTextSingleLine).Text = owner.GetString(Resource.String.ContactManifestListView_NoManifestsText);
							return new DummyViewHolder(itemView);
						}
					case ItemViewType.ManifestRow:  {
							var itemView = layoutInflater.Inflate(Resource.Layout.ContactManifestCardView, parent, false);
							var holder = new ManifestViewHoder(itemView, manifestsRenderer);
							// Re-raises the holder's selection as the adapter's own event, with
							// the adapter as sender.
							holder.ManifestSelected += (sender, e) => ManifestSelected?.Invoke(this, e);
							return holder;
						}
					default:
						throw new InvalidOperationException("Cannot inflate an unknown view holder type");
				}
			}
		}

		/// <summary>
		/// Holder for rows that need no binding after they are created.
		/// </summary>
		class DummyViewHolder : RecyclerView.ViewHolder
		{
			public DummyViewHolder(View itemView) : base(itemView)
			{}
		}

		/// <summary>
		/// Card for one manifest; it remembers the last bound manifest so that a tap can report it.
		/// </summary>
		class ManifestViewHoder : RecyclerView.ViewHolder
		{
			public event EventHandler<EventContactsManifest> ManifestSelected;

			[InjectView(Resource.Id.ContactManifestCard_EventName)]
			TextView eventNameText;
			[InjectView(Resource.Id.ContactManifestCard_ContactsAmount)]
			TextView eventContactsText;
			[InjectView(Resource.Id.ContactManifestCard_WarningIcon)]
			ImageView warningIcon;

			ContactsManifestRenderer manifestRenderer;
			EventContactsManifest boundManifest;

			public ManifestViewHoder(View itemView, ContactsManifestRenderer manifestRenderer) : base(itemView)
			{
				if (itemView == null)
					throw new ArgumentNullException(nameof(itemView));
				if (manifestRenderer == null)
					throw new ArgumentNullException(nameof(manifestRenderer));

				// Fills the InjectView-marked fields from the item view; without this call they
				// stay null.
				Cheeseknife.Inject(this, itemView);
				this.manifestRenderer = manifestRenderer;

				// Subscribed once per holder, so a recycled holder keeps this handler and reports
				// whichever manifest was bound to it last.
				itemView.Click += OnItemViewClick;
			}

			public void BindToManifest(EventContactsManifest manifest)
			{
				if (manifest == null)
					throw new ArgumentNullException(nameof(manifest));

				boundManifest = manifest;

				// The renderer decides the title, the subtitle and whether the usage warning
				// shows.
				var renderFields = manifestRenderer.RenderManifest(manifest);
				eventNameText.Text = renderFields.Title;
				eventContactsText.Text = renderFields.Subtitle;
				if (renderFields.MustShowUsageWarning) {
					warningIcon.Visibility = ViewStates.Visible;
				} else {
					// Invisible rather than Gone, so the icon's space stays in the layout.
					warningIcon.Visibility = ViewStates.Invisible;
				}
			}

			void OnItemViewClick(object sender, EventArgs e)
			{
				// A tap before any bind has no manifest to report, so it throws.
				if (boundManifest == null)
					throw new InvalidOperationException("Cannot select a manifest on a view that has not been bound");

				ManifestSelected?.Invoke(this, boundManifest);
			}
		}

		/// <summary>
		/// Bundle key for the event id passed to NewInstance; -1 means no contact addition was
		/// requested.
		/// </summary>
		public const string ContactAdditionRequestEventIdArgument = "ContactAdditionRequestEventIdArgument";

		const string PreferencesFile = "ContactsFragmentPrefs";
		/// <summary>
		/// Combined with the username into username_anchoredEventId, so each user on the device
		/// keeps their own anchored event.
		/// </summary>
		const string AnchoredEventIdPreference = "anchoredEventId";

		/// <summary>
		/// Receives the bound manifest and later updates, and is handed to each contacts adapter.
		/// </summary>
		StatefulProducerProxyObservable<EventContactsManifest> manifestsObservable;
		IAuthenticationStore authStore;
		IFileRepository fileRepository;
		ICacheSynchronizationInvoker syncInvoker;
		Picasso picasso;

		INavigationCallbacks navActivity;
		View rootView;
		RecyclerView contactsList;
		View loaderContainer;
		View errorContainer;
		TextView errorText;
		TextView errorActionText;
		Clans.Fab.FloatingActionMenu addContactMenu;
		Clans.Fab.FloatingActionButton fastContactButton;
		Clans.Fab.FloatingActionButton scanContactButton;
		Clans.Fab.FloatingActionButton manualContactButton;

		ContactsLoader contactsLoader;
		UiState uiState;
		IMenuItem dataSyncMenuItem;
		IMenuItem contactsFilterMenuItem;
		SearchView contactsSearchView;
		AuthEventsHandler authEventsHandler;
		/// <summary>
		/// Event whose contacts are shown. -1 means none, which sends LoadData to the manifest list
		/// and makes LoadContacts throw.
		/// </summary>
		long anchoredEventId = -1;
		ManifestsRecyclerViewAdapter manifestsAdapter;
		/// <summary>
		/// Manifest of the anchored event. It is kept across recreation through a parcel so the
		/// allowance dialog and the unlock request can use it.
		/// </summary>
		EventContactsManifest boundManifest;
		ContactsManifestRenderer manifestRenderer;
		/// <summary>
		/// Last contact list loaded; its count numbers the default names for new contacts.
		/// </summary>
		IEnumerable<Contact> contacts;
		LocalBroadcastManager broadcastManager;
		DotNetBroadcastReceiver syncCompletedReceiver;

		/// <summary>
		/// Desired menu visibility, kept in fields because the menu items may not exist yet when a
		/// load finishes; UpdateMenuItemsVisibility applies these values whenever the items are
		/// present.
		/// </summary>
		bool dataSyncItemVisible;
		bool contactsFilterItemVisible;
		/// <summary>
		/// Cancels the pending delayed search; null when no delay is running.
		/// </summary>
		CancellationTokenSource searchTimerCts;

		/// <summary>
		/// Creates the fragment with no contact addition requested.
		/// </summary>
		public static ContactsFragment NewInstance()
		{
			return NewInstance(-1);
		}

		/// <summary>
		/// Passes the event id through the arguments bundle, which Android keeps when it recreates
		/// the fragment.
		/// </summary>
		public static ContactsFragment NewInstance(long contactAdditionRequestEventId)
		{
			var args = new Bundle();
			args.PutLong(ContactAdditionRequestEventIdArgument, contactAdditionRequestEventId);
			var instance = new ContactsFragment { Arguments = args };
			return instance;
		}

		public override void OnAttach(Con.Context context)
		{
			base.OnAttach(context);
			// A host of the wrong type fails here at attach time rather than at the first
			// navigation.
			navActivity = context as INavigationCallbacks;
			if (navActivity == null)
				throw new ArgumentException($"This fragment may only be attached to a {nameof(INavigationCallbacks)} instance");
		}

		/// <summary>
		/// Ninject method injection, reached from ServiceLocator.Inject in OnCreate; every
		/// dependency is required.
		/// </summary>
		[Inject()]
		public void ProvideDependencies(IAuthenticationStore authStore, IFileRepository fileRepository, ICacheSynchronizationInvoker syncInvoker, ContactsManifestRenderer manifestRenderer, Picasso picasso)
		{
			if (authStore == null)
				throw new ArgumentNullException(nameof(authStore));
			if (fileRepository == null)
				throw new ArgumentNullException(nameof(fileRepository));
			if (manifestRenderer == null)
				throw new ArgumentNullException(nameof(manifestRenderer));
			if (syncInvoker == null)
				throw new ArgumentNullException(nameof(syncInvoker));
			if (picasso == null)
				throw new ArgumentNullException(nameof(picasso));

			this.authStore = authStore;
			this.fileRepository = fileRepository;
			this.manifestRenderer = manifestRenderer;
			this.syncInvoker = syncInvoker;
			this.picasso = picasso;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Must run before anything uses authStore, syncInvoker or the renderer, and that
			// includes the adapter created below.
			ServiceLocator.Inject(this);

			authEventsHandler = new AuthEventsHandler(Activity);
			authEventsHandler.LoginSuccess += OnUserLoggedIn;
			authEventsHandler.LogoutSuccess += OnUserLoggedOut;
			authEventsHandler.OnCreate();

			HasOptionsMenu = true;

			// Initialize observables
			const int contactsLoaderId = (int)Loaders.Contacts;
			// InitLoader reuses an existing loader with this id after recreation, so the same
			// ContactsLoader keeps delivering results to this callback.
			contactsLoader = (ContactsLoader)LoaderManager.InitLoader(contactsLoaderId, null, this);

			manifestsObservable = new StatefulProducerProxyObservable<EventContactsManifest>();

			// Restoring from a saved bundle keeps the earlier filter, display stage and pending
			// request; the arguments are read only when no saved state is found.
			if (savedInstanceState != null) {
				uiState = savedInstanceState.GetParcelable("uiState") as UiState;
				var parceledManifest = savedInstanceState.GetParcelable("boundManifest") as ParcelableEventContactManifest;
				boundManifest = parceledManifest?.Unparcel();
			}
			if (uiState == null) {
				uiState = new UiState();
				// Check if we were invoked from another activity
				uiState.PendingContactAdditionRequestEventId = Arguments?.GetLong(ContactAdditionRequestEventIdArgument, -1) ?? -1;
			}

			manifestsAdapter = new ManifestsRecyclerViewAdapter(Activity, manifestRenderer);
			manifestsAdapter.ManifestSelected += OnUserSelectedManifest;

			syncCompletedReceiver = new DotNetBroadcastReceiver();
			syncCompletedReceiver.BroadcastReceived += OnSyncSuccessBroadcastReceived;
			// Broadcasts with this action, sent through the local broadcast manager, refresh
			// whichever list is on screen.
			var syncFilter = new Con.IntentFilter("SyncRunnerService.CacheSyncCompletedEvent");
			broadcastManager = LocalBroadcastManager.GetInstance(Activity);
			broadcastManager.RegisterReceiver(syncCompletedReceiver, syncFilter);
		}

		/// <summary>
		/// Reloads the current stage; in the Contacts stage this calls LoadContacts, which throws
		/// if no event is anchored.
		/// </summary>
		void OnSyncSuccessBroadcastReceived(object source, Con.Intent e)
		{
			switch (uiState.DisplayStage) {
				case DisplayStages.Manifests:
					LoadContactManifests();
					break;
				case DisplayStages.Contacts:
					LoadContacts();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Stores anchoredEventId under the current user's key. It throws if nobody is logged in,
		/// because the key needs a username. Apply writes to disk asynchronously.
		/// </summary>
		void SaveAnchoredEventId()
		{
			if (!authStore.UserIsLoggedIn) {
				throw new InvalidOperationException("Cannot save the anchored event id for a null user");
			}
			var currentUser = authStore.CachedProfile.Username;
			Activity.GetSharedPreferences(PreferencesFile, Con.FileCreationMode.Private)
				.Edit()
				.PutLong($"{currentUser}_{AnchoredEventIdPreference}", anchoredEventId)
				.Apply();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			authEventsHandler.OnDestroy();
			// Cancels a pending search delay so that it cannot call LoadContacts after the
			// fragment is destroyed.
			if (searchTimerCts != null) {
				searchTimerCts.Cancel();
				searchTimerCts = null;
			}
			// Pairs with the registration made in OnCreate.
			broadcastManager.UnregisterReceiver(syncCompletedReceiver);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = inflater.Inflate(Resource.Layout.FragmentContacts, container, false);
			return rootView;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			Cheeseknife.Inject(this, view);
			contactsList = view.FindViewById<RecyclerView>(Resource.Id.ContactsFragment_ContactsList);
			loaderContainer = view.FindViewById(Resource.Id.ContactsFragment_LoaderContainer);
			errorContainer = view.FindViewById(Resource.Id.ContactsFragment_ErrorContainer);
			errorText = view.FindViewById<TextView>(Resource.Id.ContactsFragment_ErrorText);
			errorActionText = view.FindViewById<TextView>(Resource.Id.ContactsFragment_ErrorActionText);

			addContactMenu = view.FindViewById<Clans.Fab.FloatingActionMenu>(Resource.Id.ContactsFragment_AddContactMenu);
			scanContactButton = view.FindViewById<Clans.Fab.FloatingActionButton>(Resource.Id.ContactsFragment_AddContactsMenu_ScanButton);
			manualContactButton = view.FindViewById<Clans.Fab.FloatingActionButton>(Resource.Id.ContactsFragment_AddContactsMenu_ManualButton);
			fastContactButton = view.FindViewById<Clans.Fab.FloatingActionButton>(Resource.Id.ContactsFragment_AddContactsMenu_FastButton);
			// The fragment's OnClick toggles the menu when its main button is tapped.
			addContactMenu.SetOnMenuButtonClickListener(this);
			addContactMenu.SetClosedOnTouchOutside(true);

			var layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
			contactsList.SetLayoutManager(layoutManager);

			// All three buttons share one handler, which tells them apart by view id.
			fastContactButton.Click += OnNewContactFABClicked;
			scanContactButton.Click += OnNewContactFABClicked;
			manualContactButton.Click += OnNewContactFABClicked;
			errorActionText.Click += OnErrorActionTextClicked;
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(Resource.Menu.FragmentContacts, menu);

			contactsFilterMenuItem = menu.FindItem(Resource.Id.FragmentContacts_FilterItem);
			// The search view is the filter item's action view; expanding the item shows it.
			contactsSearchView = (SearchView)MenuItemCompat.GetActionView(contactsFilterMenuItem);
			// Restores an open search bar and its text after recreation. Submit is false, so
			// setting the query does not start a search, and ClearFocus keeps the keyboard closed.
			if (uiState.ShowingSearchBar) {
				contactsFilterMenuItem.ExpandActionView();
				contactsSearchView.SetQuery(uiState.ContactTextFilter, false);
				contactsSearchView.ClearFocus();
			}

			// Listeners are attached after the restore above, so re-expanding the item and setting
			// the query do not fire this fragment's callbacks.
			MenuItemCompat.SetOnActionExpandListener(contactsFilterMenuItem, this);
			contactsSearchView.SetOnQueryTextListener(this);

			// Applies the visibility chosen by any loads that finished before the menu existed.
			UpdateMenuItemsVisibility();
		}

		/// <summary>
		/// Shows the sync item and hides the filter item; used while loading and on errors.
		/// </summary>
		void HideAllMenuItems()
		{
			dataSyncItemVisible = true;
			contactsFilterItemVisible = false;
			UpdateMenuItemsVisibility();
		}
		void ShowAllMenuItems()
		{
			dataSyncItemVisible = true;
			contactsFilterItemVisible = true;
			UpdateMenuItemsVisibility();
		}
		/// <summary>
		/// Calls are null-conditional because the menu items may not have been created yet.
		/// </summary>
		void UpdateMenuItemsVisibility()
		{
			dataSyncMenuItem?.SetVisible(dataSyncItemVisible);
			contactsFilterMenuItem?.SetVisible(contactsFilterItemVisible);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// The sync call's result is not awaited here; the snackbar only confirms that a sync was
		/// requested.
		/// </summary>
		void InvokeDataSync()
		{
			syncInvoker.InvokeDataSynchronizationAsync();
			Snackbar.Make(rootView, Resource.String.DataSyncRequested, Snackbar.LengthShort).Show();
		}

		/// <summary>
		/// Requires a bound manifest. The message resource is formatted with the manifest's
		/// allowance as its only argument.
		/// </summary>
		void ShowContactsAllowanceExceededDialog()
		{
			if (boundManifest == null)
				throw new InvalidOperationException("Cannot show the allowance dialog without a manifest");

			var message = Resources.GetString(Resource.String.ContactAllowanceExceeded_DialogMessage);
			message = string.Format(message, boundManifest.ContactsAllowance);
			var allowanceExceededDialog = new AlertDialog.Builder(Activity)
				.SetMessage(message)
				.SetPositiveButton(Resource.String.ContactAllowanceExceeded_DialogPositiveButton,
				                   delegate { })
				.Create();
			allowanceExceededDialog.Show();
		}

		/// <summary>
		/// Reloads on every start, so returning from another screen refreshes the list.
		/// </summary>
		public override void OnStart()
		{
			base.OnStart();

			LoadData();
		}

		/// <summary>
		/// Reads the user's anchored event and loads its contacts, or loads the manifest list when
		/// no event is anchored. A saved Contacts stage is honoured only when an event id is
		/// stored.
		/// </summary>
		void LoadData()
		{
			if (!EnsureUserIsLoggedIn()) {
				return;
			}

			var prefs = Activity.GetSharedPreferences(PreferencesFile, Con.FileCreationMode.Private);
			var currentUser = authStore.CachedProfile.Username;
			// -1 when this user has no saved event, which sends the manifest list through its
			// no-anchored-event path, even when the user before had a list open.
			anchoredEventId = prefs.GetLong($"{currentUser}_{AnchoredEventIdPreference}", -1);

			// Example: a stored id of 42 with stage Contacts loads the contacts for event 42,
			// while a stored -1 loads manifests whatever the saved stage is.
			switch (anchoredEventId < 0 ? DisplayStages.Manifests : uiState.DisplayStage) {
				case DisplayStages.Manifests:
					LoadContactManifests();
					break;
				case DisplayStages.Contacts:
					LoadContacts();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Senders that are not floating buttons, and unknown ids, are ignored.
		/// </summary>
		void OnNewContactFABClicked(object sender, EventArgs e)
		{
			var fab = sender as Clans.Fab.FloatingActionButton;
			if (fab != null) {
				switch (fab.Id) {
					case Resource.Id.ContactsFragment_AddContactsMenu_ScanButton:
						OnAddContactButtonPressed(ContactIdSource.CameraScan);
						break;
					case Resource.Id.ContactsFragment_AddContactsMenu_ManualButton:
						OnAddContactButtonPressed(ContactIdSource.ManualInput);
						break;
					case Resource.Id.ContactsFragment_AddContactsMenu_FastButton:
						OnAddContactButtonPressed(ContactIdSource.AutomaticId);
						break;
				}
			}
		}

		void OnAddContactButtonPressed(ContactIdSource idSource)
		{
			// The default name is the format string filled with the next number: with 4 loaded
			// contacts, the format gets 5.
			var baseName = string.Format(GetString(Resource.String.ContactsFragment_NewDefaultContactNameFormat), contacts.Count() + 1);
			navActivity.OnContactAdditionRequested(anchoredEventId, baseName, idSource);
		}

		void OnUserLoggedIn(object sender, EventArgs e)
		{
			LoadData();
		}

		void OnUserLoggedOut(object sender, EventArgs e)
		{}

		/// <summary>
		/// If the user is not logged in, posts an error prompting them to do so.
		/// </summary>
		/// <returns>true if the user is logged in, false if they are not.</returns>
		bool EnsureUserIsLoggedIn()
		{
			// Sets the login error state before showing the panel, since ShowErrorContainer picks
			// its text from that state.
			if (!authStore.UserIsLoggedIn) {
				uiState.ErrorState = ErrorStates.UserMustLogin;
				ShowErrorContainer();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Shows only the progress panel; the list and the add-contact menu stay hidden until a
		/// result arrives.
		/// </summary>
		void ShowLoadingScreen()
		{
			loaderContainer.Visibility = ViewStates.Visible;
			errorContainer.Visibility = ViewStates.Gone;
			contactsList.Visibility = ViewStates.Gone;
			addContactMenu.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Requires a logged-in user; the result comes back through OnLoadFinished as a manifests
		/// response.
		/// </summary>
		void LoadContactManifests()
		{
			if (!EnsureUserIsLoggedIn()) {
				return;
			}

			ShowLoadingScreen();
			HideAllMenuItems();
			uiState.ErrorState = ErrorStates.NoError;
			uiState.DisplayStage = DisplayStages.Manifests;
			contactsLoader.FetchContactManifests();
		}

		void LoadContacts()
		{
			// Checked before login, so a missing anchored event throws even when the user is
			// logged out.
			if (anchoredEventId < 0) {
				throw new InvalidOperationException("Cannot load events for an invalid anchored event id");
			}
			if (!EnsureUserIsLoggedIn()) {
				return;
			}

			ShowLoadingScreen();
			HideAllMenuItems();
			uiState.ErrorState = ErrorStates.NoError;
			uiState.DisplayStage = DisplayStages.Contacts;
			// Passes the current filter, which may be null or empty for an unfiltered list.
			contactsLoader.FetchContacts(anchoredEventId, uiState.ContactTextFilter);
		}

		#region Error display

		/// <summary>
		/// The meaning of the action text follows the current error state, matching the text that
		/// ShowErrorContainer set.
		/// </summary>
		void OnErrorActionTextClicked(object sender, EventArgs e)
		{
			switch (uiState.ErrorState) {
				case ErrorStates.NoError:
					break;
				case ErrorStates.NoContacts:
					addContactMenu.Open(true);
					break;
				// Drops the filter and reloads the full contact list.
				case ErrorStates.NoContactsMatchFilter:
					MenuItemCompat.CollapseActionView(contactsFilterMenuItem);
					uiState.ContactTextFilter = null;
					LoadContacts();
					break;
				case ErrorStates.ContactsLoadError:
					LoadContacts();
					break;
				case ErrorStates.ManifestsLoadError:
					LoadContactManifests();
					break;
				case ErrorStates.UserMustLogin:
					navActivity.ShowLoginScreen();
					break;
				default:
					break;
			}
		}

		void ShowErrorContainer()
		{
			// Zero-initialized only to satisfy definite assignment; every case that does not
			// return sets both values.
			int errorTextResource = 0, errorActionTextResource = 0;
			switch (uiState.ErrorState) {
				case ErrorStates.NoError:
					return;
				case ErrorStates.ContactsLoadError:
				case ErrorStates.ManifestsLoadError:
					errorTextResource = Resource.String.ContactsFragment_NetworkError;
					errorActionTextResource = Resource.String.ContactsFragment_NetworkErrorAction;
					break;
				case ErrorStates.NoContacts:
					errorTextResource = Resource.String.ContactsFragment_LoadZeroContactsError;
					errorActionTextResource = Resource.String.ContactsFragment_LoadZeroContactsAction;
					break;
				case ErrorStates.NoContactsMatchFilter:
					errorTextResource = Resource.String.ContactsFragment_NoContactsMatchFilter;
					errorActionTextResource = Resource.String.ContactsFragment_NoContactsMatchFilterAction;
					break;
				case ErrorStates.UserMustLogin:
					errorTextResource = Resource.String.ContactsFragment_LoginRequiredError;
					errorActionTextResource = Resource.String.ContactsFragment_LoginRequiredAction;
					break;
				default:
					throw new InvalidOperationException($"Cannot handle unknown error state constant: {uiState.ErrorState}");
			}

			errorText.Text = GetString(errorTextResource);
			errorActionText.Text = GetString(errorActionTextResource);
			loaderContainer.Visibility = ViewStates.Gone;
			contactsList.Visibility = ViewStates.Gone;
			errorContainer.Visibility = ViewStates.Visible;

			// For empty lists the add-contact menu stays reachable so a contact can still be
			// added; for other errors it is hidden.
			switch (uiState.ErrorState) {
				case ErrorStates.NoContacts:
				case ErrorStates.NoContactsMatchFilter:
					addContactMenu.Visibility = ViewStates.Visible;
					break;
				default:
					addContactMenu.Visibility = ViewStates.Gone;
					break;
			}
		}

		#endregion

		#region Loader callbacks

		/// <summary>
		/// Handles a contacts response. An error shows the retry panel, an empty result picks
		/// between the no-contacts and no-match panels, and otherwise the list is shown.
		/// </summary>
		void OnContactsLoaded(ContactsLoader.Response<IEnumerable<Contact>> contactsResponse)
		{
			loaderContainer.Visibility = ViewStates.Gone;
			// Check for errors
			if (contactsResponse.Exception != null) {
				uiState.ErrorState = ErrorStates.ContactsLoadError;
				ShowErrorContainer();
				HideAllMenuItems();
				return;
			}

			// Kept for the default-name count in OnAddContactButtonPressed.
			contacts = contactsResponse.Response;

			// Check for empty lists
			if (!contacts.Any()) {
				// An empty result while a filter is set means nothing matched, so the panel offers
				// to clear the filter instead of adding a contact.
				if (!string.IsNullOrEmpty(uiState.ContactTextFilter)) {
					uiState.ErrorState = ErrorStates.NoContactsMatchFilter;
					HideAllMenuItems();
					UpdateMenuItemsVisibility();
					ShowErrorContainer();
					return;
				}

				uiState.ErrorState = ErrorStates.NoContacts;
				ShowErrorContainer();
			} else {
				uiState.ErrorState = ErrorStates.NoError;
			}

			// Start showing the contacts
			var adapter = new EventContactsAdapter(Activity, contactsResponse.Response, fileRepository, picasso, manifestsObservable);
			adapter.ContactSelected += OnContactSelected;
			adapter.EventChangeRequested += OnEventChangeRequested;
			adapter.ContactsUnlockRequested += OnContactsUnlockRequested;
			contactsList.SetAdapter(adapter);
			contactsList.Visibility = ViewStates.Visible;
			addContactMenu.Visibility = ViewStates.Visible;
			ShowAllMenuItems();

			// A pending request opens the add-contact menu once and is then cleared, so later
			// loads do not reopen it.
			if (uiState.PendingContactAdditionRequestEventId != -1) {
				addContactMenu.Open(true);
				uiState.PendingContactAdditionRequestEventId = -1;
			}
		}

		/// <summary>
		/// Handles a manifests response. A pending requested event is bound if it exists; otherwise
		/// the stored anchored event is rebound; otherwise the picker list is shown.
		/// </summary>
		void OnContactManifestsLoaded(ContactsLoader.Response<IEnumerable<EventContactsManifest>> manifestsResponse)
		{
			loaderContainer.Visibility = ViewStates.Gone;

			// Check for errors
			if (manifestsResponse.Exception != null) {
				uiState.ErrorState = ErrorStates.ManifestsLoadError;
				ShowErrorContainer();
				return;
			}

			var allManifests = manifestsResponse.Response;
			if (uiState.PendingContactAdditionRequestEventId != -1) {
				// Check if this event exists
				EventContactsManifest pendingManifest = allManifests.FirstOrDefault(manifest => manifest.EventId == uiState.PendingContactAdditionRequestEventId);
				if (pendingManifest != null) {
					anchoredEventId = uiState.PendingContactAdditionRequestEventId;
					// Saved before binding; BindToManifest saves the same id again.
					SaveAnchoredEventId();
					BindToManifest(pendingManifest);
					return;
				} else {
					// If this event doesn't exist, don't request to open via event anymore
					uiState.PendingContactAdditionRequestEventId = -1;

					var invalidEventDialog = new AlertDialog.Builder(Activity)
							.SetTitle(Resource.String.ContactsFragment_EventActionOnInvalidDesc)
						.SetMessage(Resource.String.ContactsFragment_EventActionOnInvalidMessage)
							.SetPositiveButton(Resource.String.DialogContinue, delegate { })
							.Create();
					invalidEventDialog.Show();
				}
			}

			// Check if we already have a bound manifest
			EventContactsManifest existingManifest = allManifests.FirstOrDefault(manifest => manifest.EventId == anchoredEventId);
			if (existingManifest != null) {
				// Bind to the existing manifest
				BindToManifest(existingManifest);
			} else {
				// Show manifest selection interface
				anchoredEventId = -1;
				SaveAnchoredEventId();
				manifestsAdapter.SwapManifests(allManifests);
				contactsList.SetAdapter(manifestsAdapter);
				contactsList.Visibility = ViewStates.Visible;
				errorContainer.Visibility = ViewStates.Gone;
				uiState.ErrorState = ErrorStates.NoError;
			}
		}

		#endregion

		/// <summary>
		/// Drops the anchor for this user and returns to the manifest picker.
		/// </summary>
		void OnEventChangeRequested(object sender, EventArgs e)
		{
			anchoredEventId = -1;
			SaveAnchoredEventId();
			LoadContactManifests();
		}

		/// <summary>
		/// Ignored when no manifest is bound.
		/// </summary>
		void OnContactsUnlockRequested(object sender, EventArgs e)
		{
			if (boundManifest == null)
				return;

			var contactManifestId = boundManifest.EventId;
			navActivity.ShowDownloadReportView(contactManifestId);
		}

		void OnUserSelectedManifest(object sender, EventContactsManifest selectedManifest)
		{
			if (selectedManifest == null)
				throw new ArgumentNullException(nameof(selectedManifest));
			BindToManifest(selectedManifest);
		}

		/// <summary>
		/// Pushes an updated manifest to the observable given to the contacts adapter, without
		/// reloading.
		/// </summary>
		public void UpdateManifest(EventContactsManifest newManifest)
		{
			manifestsObservable.OnNext(newManifest);
		}

		/// <summary>
		/// Anchors the event, publishes its manifest, persists the anchor and loads its contacts.
		/// </summary>
		void BindToManifest(EventContactsManifest manifest)
		{
			if (manifest == null)
				throw new ArgumentNullException(nameof(manifest));

			anchoredEventId = manifest.EventId;
			boundManifest = manifest;
			manifestsObservable.OnNext(manifest);
			SaveAnchoredEventId();
			LoadContacts();
		}

		/// <summary>
		/// Debounces typing. Each call cancels the previous delay, waits 2 seconds, then loads with
		/// the filter current at that moment. Typing abc and then abcd within a second cancels the
		/// first delay, so only one load runs, for abcd.
		/// </summary>
		async void StartSearchTimer()
		{
			StopSearchTimer();

			var timerCts = new CancellationTokenSource();
			try {
				// Stored before awaiting, so the next keystroke or StopSearchTimer can cancel this
				// delay.
				searchTimerCts = timerCts;
				await Task.Delay(TimeSpan.FromSeconds(2), searchTimerCts.Token);
				LoadContacts();
			} catch (TaskCanceledException) {
				// Ignore the cancellation result
			} finally {
				// Clears the field once this delay ends, whether it finished or was cancelled,
				// unless a later keystroke has already put its own delay there.
				if (searchTimerCts == timerCts)
					searchTimerCts = null;
			}
		}

		/// <summary>
		/// Cancels and forgets the pending delay; with none pending it does nothing.
		/// </summary>
		void StopSearchTimer()
		{
			if (searchTimerCts != null) {
				searchTimerCts.Cancel();
				searchTimerCts = null;
			}
		}

		void OnContactSelected(object sender, Contact selectedContact)
		{
			if (selectedContact == null)
				throw new ArgumentNullException(nameof(selectedContact));
			// A contact beyond the allowance opens the allowance dialog instead of the details
			// view.
			if (!selectedContact.IsWithinAllowance) {
				ShowContactsAllowanceExceededDialog();
				return;
			}
			navActivity.ShowContactDetails(selectedContact, anchoredEventId);
		}

		/// <summary>
		/// The bound manifest is parcelled separately and only when present; OnCreate treats a
		/// missing entry as no manifest.
		/// </summary>
		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutParcelable("uiState", uiState);
			if (boundManifest != null) {
				var parceledManifest = new ParcelableEventContactManifest(boundManifest);
				outState.PutParcelable("boundManifest", parceledManifest);
			}
		}

		/// <summary>
		/// Only the contacts loader id is known; any other id throws.
		/// </summary>
		public Loader OnCreateLoader(int id, Bundle args)
		{
			var loaderId = (Loaders)id;
			switch (loaderId) {
				case Loaders.Contacts:
					return new ContactsLoader(Activity);
				default:
					throw new NotImplementedException($"Cannot create a loader for id {id}");
			}
		}

		/// <summary>
		/// One loader returns two response shapes. The ResponseType on the shared IResponse
		/// interface decides which cast is valid.
		/// </summary>
		public void OnLoadFinished(Loader loader, Java.Lang.Object data)
		{
			var loaderId = (Loaders)loader.Id;
			switch (loaderId) {
				case Loaders.Contacts:
					var responseType = ((ContactsLoader.IResponse)data).ResponseType;
					switch(responseType) {
						case ContactsLoader.ResultType.ContactsList:
							var contactsResponse = (ContactsLoader.Response<IEnumerable<Contact>>)data;
							OnContactsLoaded(contactsResponse);
							break;
						case ContactsLoader.ResultType.ContactManifests:
							var manifestsResponse = (ContactsLoader.Response<IEnumerable<EventContactsManifest>>)data;
							OnContactManifestsLoaded(manifestsResponse);
							break;
						// Other response types are ignored.
						default:
							break;
					}
					break;
				default:
					throw new NotImplementedException($"Could not understand a response for loader id {loader.Id}");
			}
		}

		public void OnLoaderReset(Loader loader)
		{}

		/// <summary>
		/// Registered as the floating menu's button listener. The clicked view's parent is cast to
		/// the menu and toggled with animation.
		/// </summary>
		public void OnClick(View v)
		{
			((Clans.Fab.FloatingActionMenu)v.Parent).Toggle(true);
		}

		#region Menu events

		/// <summary>
		/// Text shorter than 3 characters stops any pending search and, if a filter was active,
		/// reloads unfiltered at once. Longer text becomes the filter and reloads after the 2
		/// second delay. Example: deleting from abc to ab clears the filter and reloads
		/// immediately.
		/// </summary>
		public bool OnQueryTextChange(string newText)
		{
			if (string.IsNullOrEmpty(newText) || newText.Length < 3) {
				StopSearchTimer();
				if (!string.IsNullOrEmpty(uiState.ContactTextFilter)) {
					uiState.ContactTextFilter = "";
					LoadContacts();
				}
				return true;
			}

			// Set at once, so a submit or the timer uses the latest text.
			uiState.ContactTextFilter = newText;
			StartSearchTimer();
			return true;
		}

		/// <summary>
		/// Submitting skips the delay and loads at once, whatever the length of the query.
		/// </summary>
		public bool OnQueryTextSubmit(string query)
		{
			uiState.ContactTextFilter = query;
			StopSearchTimer();
			LoadContacts();
			return true;
		}

		/// <summary>
		/// Closing the search bar resets the filter to empty text and reloads, unless the filter
		/// was already empty text.
		/// </summary>
		public bool OnMenuItemActionCollapse(IMenuItem item)
		{
			uiState.ShowingSearchBar = false;

			if (uiState.ContactTextFilter != "") {
				uiState.ContactTextFilter = "";
				LoadContacts();
			}

			return true;
		}

		/// <summary>
		/// Only records the state, so that OnCreateOptionsMenu can reopen the bar after recreation.
		/// </summary>
		public bool OnMenuItemActionExpand(IMenuItem item)
		{
			uiState.ShowingSearchBar = true;
			return true;
		}

		#endregion

	}
}
