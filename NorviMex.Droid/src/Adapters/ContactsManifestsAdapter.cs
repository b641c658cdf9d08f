using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.Adapters.ViewHolders.Contacts;

namespace NorviMex.Droid.Adapters
{
  /// <summary>
  /// Used mainly in the <see cref="Fragments.ContactsFragment"/> to let the user view and select
  /// their contacts manifests. Each manifest represents the contacts obtained in a particular event
  /// (which can be NULL if they were obtained via the Profile section).
  /// </summary>
  public class ContactsManifestsAdapter : RecyclerView.Adapter
  {
    public event EventHandler<EventContactsManifest> ManifestSelected;

    private LayoutInflater layoutInflater;
    private IEnumerable<EventContactsManifest> manifests;

    public ContactsManifestsAdapter(Context owner)
    {
      if (owner == null)
        throw new ArgumentNullException(nameof(owner));

      this.layoutInflater = LayoutInflater.From(owner);
      // Starts empty so ItemCount is 0 until SwapManifests supplies data.
      this.manifests = Enumerable.Empty<EventContactsManifest>();
    }

    public override int ItemCount
    {
      get
      {
        return manifests.Count();
      }
    }

    /// <summary>
    /// Fills the internal collection of manifest data with the new data provided.
    /// </summary>
    /// <param name="newManifests">A collection of manifests to replace the adapter's internal one.</param>
    internal void SwapManifests(IEnumerable<EventContactsManifest> newManifests)
    {
      if (newManifests == null)
        throw new ArgumentNullException(nameof(newManifests));

      // The sequence is kept as given, not copied, so later changes to it show only after another
      // notify.
      this.manifests = newManifests;
      NotifyDataSetChanged();
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      ContactsManifestViewHolder manifestVH = (ContactsManifestViewHolder)holder;
      // ElementAt walks the sequence, so binding cost grows with position for non-indexed
      // collections.
      EventContactsManifest model = manifests.ElementAt(position);

      manifestVH.BindToManifest(model);
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      var contentView = layoutInflater.Inflate(Resource.Layout.RowContactsEventsListItem, parent, false);
      ContactsManifestViewHolder viewHolder = new ContactsManifestViewHolder(contentView);

      viewHolder.ManifestSelected += OnManifestSelected;

      return viewHolder;
    }

    private void OnManifestSelected(object source, EventContactsManifest selectedManifest)
    {
      // A null selection is rejected before reaching ManifestSelected listeners.
      if (selectedManifest == null)
        throw new ArgumentNullException(nameof(selectedManifest));

      ManifestSelected?.Invoke(this, selectedManifest);
    }
  }
}
