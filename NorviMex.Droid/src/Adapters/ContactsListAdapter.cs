/*
 * Feeds a RecyclerView with one manifest header row followed by contact rows, which a name filter
 * can narrow. The header view holder gets a BehaviorSubject seeded with the constructor's
 * manifest. ApplyChange pushes a rebuilt manifest into it after every edit, so the header
 * refreshes without being rebound. ApplyChange also edits the backing list, sends
 * insert/change/remove notifications shifted by one row for the header, and reruns ApplyFilter
 * when a filter is active. Clicks from rows and header buttons are re-raised as the adapter's own
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.DataPersisters;
using NorviMex.Droid.ViewModels;
using NorviMex.Droid.Adapters.ViewHolders.Utility;
using NorviMex.Droid.Utility;
using NorviMex.Droid.Adapters.ViewHolders.Contacts;
using System.Reactive.Subjects;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Droid.Adapters
{
  /// <summary>
  /// Used mainly on the <see cref="Fragments.ViewContactFragment"/>'s listview to fill and update.
  /// </summary>
  public class ContactsListAdapter : RecyclerView.Adapter
  {
    public event EventHandler<Contact> ContactSelected;

    /// <summary>
    /// View-type ids: GetItemViewType returns the first for position 0 and the second for every
    /// other position, and OnCreateViewHolder branches on them.
    /// </summary>
    public static int ViewTypeManifestHeader = 1687;
    public static int ViewTypeContactItem = 1688;

    public event EventHandler EventChangeRequested;

    public event EventHandler ContactsReportRequested;

    /// <summary>
    /// Lower-cased text of the last query. Null or empty means no filter, which ApplyChange checks
    /// before refiltering.
    /// </summary>
    private string currentFilter = null;
    private List<Contact> contacts;
    /// <summary>
    /// Deferred LINQ query over contacts, built by ApplyFilter and null when unfiltered. Because it
    /// is lazy, each Count or ElementAt reruns the predicate over the current list.
    /// </summary>
    private IEnumerable<Contact> filteredContacts;

    private LayoutInflater layoutInflater;
    private Context owner;
    private Picasso picasso;
    private FlagIconCache flagIconCache;
    private IFileRepository fileRepository;

    /// <summary>
    /// Replays the latest manifest to each subscriber, so a header holder created after a change
    /// still sees the current contacts usage.
    /// </summary>
    private BehaviorSubject<EventContactsManifest> manifestsSubject;
    private EventContactsManifest manifest;

    /// <summary>
    /// Returns the full list, whatever filter is active.
    /// </summary>
    public IEnumerable<Contact> Contacts
    {
      get
      {
        return contacts;
      }
    }

    public ContactsListAdapter(Context owner, Picasso picasso, FlagIconCache flagIconCache, IFileRepository fileRepository, EventContactsManifest manifest)
    {
      if (owner == null)
        throw new ArgumentNullException(nameof(owner));
      else if (picasso == null)
        throw new ArgumentNullException(nameof(picasso));
      else if (flagIconCache == null)
        throw new ArgumentNullException(nameof(flagIconCache));
      else if (fileRepository == null)
        throw new ArgumentNullException(nameof(fileRepository));
      else if (manifest == null)
        throw new ArgumentNullException(nameof(manifest));

      this.contacts = new List<Contact>();
      this.layoutInflater = LayoutInflater.FromContext(owner);
      this.owner = owner;
      this.picasso = picasso;
      this.flagIconCache = flagIconCache;
      this.fileRepository = fileRepository;

      this.manifest = manifest;
      this.manifestsSubject = new BehaviorSubject<EventContactsManifest>(manifest);
    }

    /// <summary>
    /// Contacts plus one header row; for example, 5 contacts filtered down to 2 gives 3 rows.
    /// </summary>
    public override int ItemCount
    {
      get
      {
        if (filteredContacts != null)
          return filteredContacts.Count() + 1;

        return contacts.Count + 1;
      }
    }

    public override int GetItemViewType(int position)
    {
      // The first cell of this list is supposed to have the details of the selected manifest
      if (position == 0)
        return ViewTypeManifestHeader;

      return ViewTypeContactItem;
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      if (viewType == ViewTypeManifestHeader)
      {
        var headerView = layoutInflater.Inflate(Resource.Layout.RowContactsListManifestDetails, parent, false);
        var viewHolder = new ContactsListManifestViewHolder(headerView, owner, manifestsSubject);

        viewHolder.ChangeEventButtonClicked += OnChangeEventButtonClicked;
        viewHolder.UnlockButtonClicked += OnUnlockButtonClicked;

        return viewHolder;
      }

      var contentView = layoutInflater.Inflate(Resource.Layout.RowContactItem, parent, false);
      ContactViewHolder viewHolder2 = new ContactViewHolder(owner, picasso, contentView, flagIconCache, fileRepository);
      viewHolder2.ContactSelected += OnContactSelected;
      return viewHolder2;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      // The first cell is bound on the ctor
      if (holder is ContactsListManifestViewHolder)
        return;

      // Rest of cells hold contacts, decrement position
      --position;
      // The cast holds because every non-header position gets ViewTypeContactItem, which
      // OnCreateViewHolder builds as a ContactViewHolder. After the decrement, adapter position 1
      // maps to index 0 of whichever list is shown.
      ContactViewHolder viewHolder = (ContactViewHolder)holder;
      Contact contact;

      if (filteredContacts != null)
        contact = filteredContacts.ElementAt(position);
      else
        contact = contacts.ElementAt(position);

      viewHolder.BindContact(contact);
    }

    /// <summary>
    /// Performs the specified change into the manifest's contact list.
    /// </summary>
    /// <param name="contactsChange">The change to perform.</param>
    public void ApplyChange(DataChangeEvent<Contact> contactsChange)
    {
      if (contactsChange == null)
        throw new ArgumentNullException(nameof(contactsChange));

      Contact changedContact = contactsChange.ChangeObject;
      // Pairs each contact with its index and picks the first whose Username matches the changed
      // contact's, or null if none does. Only the Modification and Removal cases use it.
      var existingEntry = contacts.Zip(Enumerable.Range(0, contacts.Count),
        (contact, index) => new { Contact = contact, Index = index }).FirstOrDefault((entry) => entry.Contact.Username == changedContact.Username);

      switch (contactsChange.Change)
      {
        case DataChangeType.Addition:
          contacts.Add(changedContact);
          // The new contact sits at index Count-1, which becomes adapter position Count once the
          // header is counted; for example, the 4th contact is index 3 and row 4.
          NotifyItemInserted(contacts.Count);
          break;

        case DataChangeType.Modification:
          if (existingEntry != null)
          {
            contacts[existingEntry.Index] = changedContact;
            // +1 skips the header row. An unmatched username leaves the list untouched.
            NotifyItemChanged(existingEntry.Index + 1);
          }
          break;

        case DataChangeType.Removal:
          if (existingEntry != null)
          {
            contacts.RemoveAt(existingEntry.Index);
            // Same header offset as above: removing index 0 removes adapter row 1.
            NotifyItemRemoved(existingEntry.Index + 1);
          }
          break;
      }

      // Rebuilt each time from the manifest passed to the constructor, with usage set to the
      // current list size, then published to the header through the subject.
      EventContactsManifest modifiedManifest = manifest.Mutate()
                                                       .SetContactsUsage(contacts.Count)
                                                       .Freeze();
      manifestsSubject.OnNext(modifiedManifest);

      // Every change means the current filter needs to be re-applied
      if (!string.IsNullOrEmpty(currentFilter))
      {
        ApplyFilter(currentFilter);
      }
    }

    /// <summary>
    /// Applies the specified filter to the current contacts list. Any contact with properties containing
    /// the filter's content will be displayed.
    /// </summary>
    /// <param name="query"></param>
    public void ApplyFilter(string query)
    {
      // Stored lower-cased. A null query yields null here and clears the filter below.
      currentFilter = query?.ToLower();

      if (string.IsNullOrEmpty(query))
      {
        filteredContacts = null;
        NotifyDataSetChanged();
        return;
      }

      string loweredQuery = query.ToLower();
      // Compares against the identity's name when the contact has an identity, otherwise against
      // the contact's own name, lower-casing both sides; for example, query "AN" matches "Ana".
      filteredContacts = contacts.Where((contact) =>
      {
        string displayName = "";

        if (contact.HasIdentity)
        {
          displayName = contact.Identity.Name.ToLower();
        }
        else
        {
          displayName = contact.Name.ToLower();
        }

        return displayName.Contains(loweredQuery);
      });

      NotifyDataSetChanged();
    }

    /// <summary>
    /// Re-raised with this adapter as the sender. A null contact from a row throws instead of being
    /// passed on.
    /// </summary>
    private void OnContactSelected(object sender, Contact selectedContact)
    {
      if (selectedContact == null)
        throw new ArgumentNullException(nameof(selectedContact));

      ContactSelected?.Invoke(this, selectedContact);
    }

    private void OnChangeEventButtonClicked(object sender, EventArgs e)
    {
      // Header button clicks surface as adapter events with no arguments.
      EventChangeRequested?.Invoke(this, null);
    }

    private void OnUnlockButtonClicked(object sender, EventArgs e)
    {
      ContactsReportRequested?.Invoke(this, null);
    }
  }
}
