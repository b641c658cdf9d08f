using System;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.DataPersisters;
using NorviMex.Droid.Utility;
using NorviMex.Droid.ViewModels;
using Square.Picasso;
using NorviMex.Common.PlatformServices;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Content;
using Android.Support.V7.App;
using NorviMex.Common.Utility;
using Android.Animation;
using Com.Lilarcor.Cheeseknife;

namespace NorviMex.Droid.Fragments.Contacts
{
    /// <summary>
    /// Lists one event's contacts from a manifest passed in the arguments bundle. The host activity
    /// must implement IContactsFragmentHost and supply the worker fragment that feeds contact
    /// changes.
    /// </summary>
    public class ContactsListFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Bundle key for the parcelled manifest. NewInstance writes it and OnCreate reads it, so
        /// both must keep using the same key.
        /// </summary>
        private const string ManifestArgument = "ManifestArgument";

        [InjectView(Resource.Id.list_view_contacts)]
        private RecyclerView contactsListView;

        [InjectView(Resource.Id.image_view_error)]
        private Android.Widget.TextView errorMessageLabel;

        [InjectView(Resource.Id.container_error)]
        private View errorContainerView;

        [InjectView(Resource.Id.container_loader)]
        private View loaderContainerView;

        private IMenuItem filterMenuItem;
        private SearchView filterSearchView;
        
        private EventContactsManifest manifest;
        private IContactsFragmentHost host;
        private WorkerFragments.ContactsWorkerFragment workerFragment;

        private ContactsListAdapter contactsAdapter;
        private IDisposable changesSubscription;

        private Picasso picasso;
        private IFileRepository fileRepository;

        public static ContactsListFragment NewInstance(EventContactsManifest manifest)
        {
            // Create a new instance of this fragment, providing the manifest as an argument
            if (manifest == null)
            {
                throw new ArgumentNullException(nameof(manifest));
            }

            Bundle args = new Bundle();
            // The manifest is wrapped in a parcelable so that it survives when Android recreates
            // the fragment from its arguments.
            args.PutParcelable(ManifestArgument, new ParcelableEventContactManifest(manifest));

            return new ContactsListFragment { Arguments = args };
        }

        [Ninject.Inject]
        public void ProvideDependencies(Picasso picasso, IFileRepository fileRepository)
        {
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }

            if (fileRepository == null)
            {
                throw new ArgumentNullException(nameof(fileRepository));
            }

            this.picasso = picasso;
            this.fileRepository = fileRepository;
        }

        public ContactsListFragment()
        {
            // Dependencies are injected in the constructor, so picasso and fileRepository are set
            // before any lifecycle callback uses them.
            ServiceLocator.Inject(this);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Called when the fragment is first constructer, and restored from local storage.
            // We can't access the action bar at this point, so a lot of logic will need to be moved.
            base.OnCreate(savedInstanceState);
            
            // Set the lists
            if (Arguments != null)
            {
                // This _should_ in theory never be null, as OnCreate will always be after NewInstance
                // located above. Reflection reinstantiation should respect NewInstance libraries too.
                // However, I put the null-check in anyway just in case :)
                ParcelableEventContactManifest p = Arguments.GetParcelable(ManifestArgument) as ParcelableEventContactManifest;
                // A missing or wrongly typed parcel leaves manifest null, and the check below then
                // throws.
                if (p != null)
                {
                    manifest = p.Unparcel();
                }
            }

            if (manifest == null)
            {
                throw new ArgumentNullException(ManifestArgument);
            }

            // Without this, OnCreateOptionsMenu is never called and the filter search view never
            // appears.
            HasOptionsMenu = true;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // The hosting activity is the context here. Any other activity fails at attach, before
            // any view or click handler can call host.
            host = context as IContactsFragmentHost;
            if (host == null)
            {
                throw new InvalidOperationException("Can only attach this fragment to an IContactsFragmentHost implementation");
            }

            // The worker fragment is taken here because OnViewCreated needs its FlagCache and
            // LoadContacts needs its change stream.
            workerFragment = host.WorkerFragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use the layout inflater to create the fragment view
            View fragmentView = inflater.Inflate(Resource.Layout.fragment_contacts_list, container, false);

            return fragmentView;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // Disposing here stops the worker from pushing changes into an adapter whose fragment
            // no longer exists.
            if (changesSubscription != null)
            {
                changesSubscription.Dispose();
                changesSubscription = null;
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Called to create the action bar specific menu, Android will manage when this is / isn't
            // present in the options menu based on what is visible. We inflate the menu via XML file
            // and then augment it with more code calls here.
            base.OnCreateOptionsMenu(menu, inflater);

            inflater.Inflate(Resource.Menu.menu_contact_list, menu);
            filterMenuItem = menu.FindItem(Resource.Id.menu_filter_search_view);
            filterSearchView = (SearchView)(filterMenuItem.ActionView);

            // Add metadata to search view
            filterSearchView.QueryHint = GetString(Resource.String.contact_filter_search_query_hint);

            // These events are C#, Xamarin MonoDroid doesn't provide these implementations :)
            DotNetMenuItemOnActionExpandListener expandListener = new DotNetMenuItemOnActionExpandListener();
            // Collapsing the search view clears the filter, so the list never stays filtered with
            // no visible query.
            expandListener.MenuItemActionCollapsed += OnFilterSearchViewClosed;
            filterSearchView.QueryTextSubmit += OnFilterRequested;

            // This is the magic here, attach our event listeners (indirectly) to events we care about
            MenuItemCompat.SetOnActionExpandListener(filterMenuItem, expandListener);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Views must be bound before the adapter is attached to contactsListView, or the list
            // field is still null.
            Cheeseknife.Inject(this, view);
            
            // Create the list, and setup the list
            contactsAdapter = new ContactsListAdapter(Activity, picasso, workerFragment.FlagCache, fileRepository, manifest);
            RecyclerView.LayoutManager layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
            contactsListView.SetLayoutManager(layoutManager);
            contactsListView.SetAdapter(contactsAdapter);
            contactsAdapter.ContactSelected += OnContactSelected;
            contactsAdapter.ContactsReportRequested += OnContactsReportSelected;
            contactsAdapter.EventChangeRequested += OnEventChangeRequested;

            // The list stays hidden behind the loader until the first change event arrives.
            LoadContacts();
        }

        private void LoadContacts()
        {
            loaderContainerView.Visibility = ViewStates.Visible;
            errorContainerView.Visibility = ViewStates.Gone;
            contactsListView.Visibility = ViewStates.Gone;

            // A retry calls this again, so the previous subscription is disposed before it is
            // replaced.
            changesSubscription?.Dispose();
            changesSubscription = workerFragment.GetContactChangesObservable(manifest.EventId).Subscribe(OnContactChanged);
        }

        [InjectOnClick(Resource.Id.button_retry)]
        public void OnErrorButtonClicked(object source, EventArgs args)
        {
            LoadContacts();
        }

        private void OnContactChanged(DataChangeEvent<Contact> contactChange)
        {
            // Any event, even an Unknown one, counts as a successful load and swaps the loader for
            // the list.
            loaderContainerView.Visibility = ViewStates.Gone;
            errorContainerView.Visibility = ViewStates.Gone;
            contactsListView.Visibility = ViewStates.Visible;

            // Unknown events only reveal the list. They are not passed to the adapter, so an empty
            // initial state does not redraw rows.
            if (contactChange.Change == DataChangeType.None)
            {
                // This can happen automatically if nothing was there in the past. Only process
                // actual changes here to avoid UI flicking.
                return;
            }

            // Had to move this to the adapter to prevent a dual-adapter clash.
            contactsAdapter.ApplyChange(contactChange);
        }

        private void OnContactSelected(object sender, Contact selectedContact)
        {
            // An allowance of -1 means no limit, so every contact can be opened.
            if (manifest.ContactsAllowance != -1)
            {
                // Check to make sure this row is within the acceptable ranges, using LINQ
                var contactWithIndexPair = contactsAdapter.Contacts
                    .Select((contact, index) => new { Contact = contact, Index = index })
                    .FirstOrDefault(cI => cI.Contact.Username == selectedContact.Username);
                // Positions are 1-based in this check. With an allowance of 3, the rows at index 0
                // to 2 open, and index 3 (the 4th contact) shows the expired message. A username
                // that is not in the list skips the check.
                if (contactWithIndexPair != null && (contactWithIndexPair.Index + 1) > manifest.ContactsAllowance)
                {
                    AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(Activity);
                    dialogBuilder.SetMessage(Resource.String.manifest_contacts_have_expired);
                    dialogBuilder.SetPositiveButton(Resource.String.confirm, (s, e) => { return; });
                    dialogBuilder.Create().Show();
                    return;
                }
            }
            
            host.ShowContactDetails(selectedContact, manifest.EventId);
        }

        private void OnContactsReportSelected(object sender, EventArgs e)
        {
            host.ShowDownloadReportView(manifest.EventId);
        }

        private void OnEventChangeRequested(object sender, EventArgs e)
        {
            // Wipe the existing "last selected manifest", so we fall back onto the listing screen
            SelectedManifestStore.StoreManifestSelection(Activity, -1);
            host.ShowManifestsList();
        }

        private void OnFilterSearchViewClosed(object sender, EventArgs args)
        {
            // We'll remove all the filters, so we're not overly nice to the user.
            contactsAdapter.ApplyFilter(null);
        }

        /// <summary>
        /// Only submitted queries filter the list. Typing without submitting changes nothing.
        /// </summary>
        private void OnFilterRequested(object sender, SearchView.QueryTextSubmitEventArgs args)
        {
            // Set the flag, and submit the filter
            args.Handled = true;
            contactsAdapter.ApplyFilter(args.Query);
        }

        // FAB LISTENERS
        ////////////////

        [InjectOnClick(Resource.Id.fab_new_contact_scan)]
        public void OnScanContactFABClicked(object source, EventArgs args)
        {
            host.CreateContact(NewContactIdStrategy.Camera, manifest.EventId);
        }

        [InjectOnClick(Resource.Id.fab_new_contact_fast)]
        public void OnFastContactFABClicked(object source, EventArgs args)
        {
            host.CreateContact(NewContactIdStrategy.AutomaticGUID, manifest.EventId);
        }

        [InjectOnClick(Resource.Id.fab_new_contact_manual)]
        public void OnManualContactFABClicked(object source, EventArgs args)
        {
            host.CreateContact(NewContactIdStrategy.UserInput, manifest.EventId);
        }
    }
}
