/*
 * Shows a manifest header at position 0 followed by one row per contact from a caller-supplied
 * sequence. Header data comes through the observable handed to the header view holder, not through
 * binding. OnBindViewHolder fills each contact row with a display name, a country flag and a
 * rating, then either a dimmed locked placeholder or the newest note and photo. Row clicks report
 * an adapter position, which OnViewClicked maps back to a contact by subtracting the header.
 * Header button clicks are re-raised as EventChangeRequested and ContactsUnlockRequested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using NorviMex.Common.DataModels.Contacts;
using Android.Support.V7.Widget;
using Android.Graphics.Drawables;
using Square.Picasso;
using System.IO;
using NorviMex.Droid.Utility;
using NorviMex.Common.Exceptions;
using NorviMex.Droid.Adapters.ViewHolders.Contacts;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Droid.Adapters
{
  /// <summary>
  /// Used mainly on the ContactsListFragment to let users search and select from their event's contacts list.
  /// </summary>
  internal class EventContactsAdapter : RecyclerView.Adapter
  {
    public event EventHandler<Contact> ContactSelected;

    public event EventHandler EventChangeRequested;

    public event EventHandler ContactsUnlockRequested;

    /// <summary>
    /// The numeric values double as RecyclerView view types: GetItemViewType casts them to int, and
    /// OnCreateViewHolder and OnBindViewHolder cast them back.
    /// </summary>
    private enum ViewHolderTypes
    {
      ManifestInfoHeader = 0,

      LetterHeader = 1,

      ContactRow = 2
    }

    // Container data collections which should hold a consistent view of our data set.
    private Picasso picasso;
    /// <summary>
    /// Stored as given and enumerated on every ItemCount, bind and click, so each ElementAt walks
    /// the sequence from its start.
    /// </summary>
    private IEnumerable<Contact> contacts;
    private LayoutInflater layoutInflater;
    private Context owner;
    private IFileRepository fileRepository;
    /// <summary>
    /// Passed to each header view holder this adapter creates, which takes its manifest data from
    /// it.
    /// </summary>
    private IObservable<EventContactsManifest> manifestsObservable;

    public EventContactsAdapter(Context context, IEnumerable<Contact> contacts,
      IFileRepository fileRepository, Picasso picasso,
      IObservable<EventContactsManifest> manifestsObservable)
    {
      // Every dependency is required, and the first null one found throws.
      if (context == null)
      {
        throw new ArgumentNullException("context");
      }
      else if (contacts == null)
      {
        throw new ArgumentNullException("contacts");
      }
      else if (fileRepository == null)
      {
        throw new ArgumentNullException("fileRepository");
      }
      else if (picasso == null)
      {
        throw new ArgumentNullException("picasso");
      }
      else if (manifestsObservable == null)
      {
        throw new ArgumentNullException("manifestsObservable");
      }

      layoutInflater = LayoutInflater.From(context);

      this.contacts = contacts;
      this.fileRepository = fileRepository;
      this.manifestsObservable = manifestsObservable;
      this.picasso = picasso;
      this.owner = context;
    }

    /// <summary>
    /// One extra row for the manifest header.
    /// </summary>
    public override int ItemCount
    {
      get
      {
        return contacts.Count() + 1;
      }
    }

    /// <summary>
    /// Only the header and contact-row types are returned here, so position 0 is the header and
    /// every later position is a contact row.
    /// </summary>
    public override int GetItemViewType(int position)
    {
      if (position == 0)
      {
        return (int)ViewHolderTypes.ManifestInfoHeader;
      }

      return (int)ViewHolderTypes.ContactRow;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      // Headers are not bound/filled with data, they're static.
      ViewHolderTypes viewHolderType = (ViewHolderTypes)holder.ItemViewType;
      if (viewHolderType == ViewHolderTypes.ManifestInfoHeader)
        return;

      // Shifts past the header, so adapter position 1 is contacts element 0.
      --position;
      Contact contact = contacts.ElementAt(position);

      switch (viewHolderType)
      {
        // Shows the name of the contact at this position as the header text. A holder without a
        // title view is left unchanged.
        case ViewHolderTypes.LetterHeader:
          ContactsLetterHeaderViewHolder letterHeaderViewHolder = (ContactsLetterHeaderViewHolder)holder;

          // Handle empty headers
          if (letterHeaderViewHolder.HeaderTitle == null)
            return;

          letterHeaderViewHolder.HeaderTitle.Text = contact.Name;
          break;

        // Data-bind contact item vhs
        case ViewHolderTypes.ContactRow:
          ContactItemViewHolder viewHolder = (ContactItemViewHolder)holder;
          string displayName = "";

          // Show attendee display name
          if (contact.HasIdentity)
          {
            displayName = contact.Identity.Name;
            // A missing code falls back to "unknown" before the lookup.
            string countryCode = contact.Identity.CountryCode;
            if (string.IsNullOrEmpty(countryCode))
              countryCode = "unknown";

            // Tries the contact's own flag first. A ResourceNotFoundException or a null result
            // falls through to the "unknown" flag, and the flag view is hidden only if that lookup
            // throws as well.
            Stream stream = null;
            try
            {
              stream = DataListsHelper.GetFlagIconFileStream(countryCode, owner);
            }
            catch (ResourceNotFoundException) { }

            if (stream is null)
            {
              try
              {
                stream = DataListsHelper.GetFlagIconFileStream("unknown", owner);
              }
              catch (ResourceNotFoundException) { viewHolder.ContactCountryFlagImageView.Visibility = ViewStates.Gone; }
            }

            if (stream != null)
            {
              Drawable flagDrawable = Drawable.CreateFromStream(stream, null);
              viewHolder.ContactCountryFlagImageView.SetImageDrawable(flagDrawable);
              // Set to Visible explicitly because a recycled holder may have been hidden for an
              // earlier contact.
              viewHolder.ContactCountryFlagImageView.Visibility = ViewStates.Visible;
            }
          }
          else // Show contact name 
          {
            displayName = contact.Name;
            // Contacts without an identity show no flag.
            viewHolder.ContactCountryFlagImageView.Visibility = ViewStates.Gone;
          }

          viewHolder.ContactNameText.Text = displayName;
          viewHolder.ContactRatingBar.Rating = contact.Rating;

          var imageView = viewHolder.ContactPhotoImageView;
          // Full photo size, read from resources in pixels.
          var imageSize = (int)owner.Resources.GetDimension(Resource.Dimension.contactDefaultImageSize);

          // Secret contact representation
          if (!contact.IsWithinAllowance)
          {
            // A locked row gets a dimmed background, a half-size lock icon and no note; for
            // example, a 64px size gives a 32px icon.
            viewHolder.RootContainer.Background = new ColorDrawable(owner.Resources.GetColor(Resource.Color.norvimexDimmedGray));

            imageView.SetImageResource(Resource.Drawable.ic_lock);
            imageView.LayoutParameters.Width = imageSize / 2;
            imageView.LayoutParameters.Height = imageSize / 2;
            viewHolder.NoteTextContextText.Text = "";

            // Returning early skips the note and photo binding below.
            return;
          }
          else
          {
            // The size is restored because the holder may last have shown a locked row at half
            // size.
            imageView.LayoutParameters.Width = imageSize;
            imageView.LayoutParameters.Height = imageSize;
          }

          // Resets the background to white, undoing any dimmed background left from a locked row.
          viewHolder.RootContainer.Background = new ColorDrawable(owner.Resources.GetColor(Android.Resource.Color.White));
          // Picks the note with the latest CreationDate among notes with non-empty text. If there
          // is none, the note line is left blank.
          var mostRecentNote = contact.Notes.Where((note) => !string.IsNullOrEmpty(note.TextContent))
                                            .OrderByDescending((note) => note.CreationDate)
                                            .FirstOrDefault();
          if (mostRecentNote != null)
          {
            viewHolder.NoteTextContextText.Text = mostRecentNote.TextContent;
          }
          else
          {
            viewHolder.NoteTextContextText.Text = "";
          }

          if (!string.IsNullOrEmpty(contact.PhotoFilename))
          {
            // Resolves the stored filename to a full path and loads it as a file URI. If loading
            // fails, Picasso shows the event logo.
            string photoPath = fileRepository.GetCompletePathToFilename(contact.PhotoFilename);
            picasso.Load("file://" + photoPath)
                   .Error(Resource.Drawable.ic_event_logo)
                   .Fit()
                   .RoundImage(Resource.Dimension.contactDefaultImageSize, owner, marginInPixels: 0)
                   .Into(viewHolder.ContactPhotoImageView);
          }
          else
          {
            // With no photo, the default logo is set directly, which also replaces any image left
            // on a recycled holder.
            viewHolder.ContactPhotoImageView.SetImageResource(Resource.Drawable.ic_event_logo);
          }

          break;
      }
      
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      // Values with no matching case fall to the default branch and become contact rows.
      ViewHolderTypes bodyType = (ViewHolderTypes)viewType;

      switch (bodyType)
      {
        case ViewHolderTypes.ManifestInfoHeader:
          var headerView = layoutInflater.Inflate(Resource.Layout.RowContactsListManifestDetails, parent, false);
          var viewHolder = new ContactsListManifestViewHolder(headerView, owner, manifestsObservable);

          // Header button clicks are re-raised as adapter events with no arguments.
          viewHolder.ChangeEventButtonClicked += (sender, e) => EventChangeRequested?.Invoke(this, null);
          viewHolder.UnlockButtonClicked += (sender, e) => ContactsUnlockRequested?.Invoke(this, null);

          return viewHolder;

        case ViewHolderTypes.LetterHeader:
          var headerViewContent = layoutInflater.Inflate(Resource.Layout.RowContactItem, parent, false);
          return new ContactsLetterHeaderViewHolder(headerViewContent);

        // Data-bind contact item vhs
        case ViewHolderTypes.ContactRow:
        default:
          var contentView = layoutInflater.Inflate(Resource.Layout.RowContactItem, parent, false);

          ContactItemViewHolder viewHolder2 = new ContactItemViewHolder(contentView);
          viewHolder2.ViewClicked += OnViewClicked;
          return viewHolder2;
      }
    }

    private void OnViewClicked(object sender, int adapterPosition)
    {
      // NoPosition means the holder is no longer tied to an item, so the click is ignored.
      if (adapterPosition == RecyclerView.NoPosition)
        return;
      // Subtracts the header, so a click at position 3 selects contacts element 2.
      Contact contact = contacts.ElementAt(adapterPosition - 1);
      ContactSelected?.Invoke(this, contact);
    }
  }
}
