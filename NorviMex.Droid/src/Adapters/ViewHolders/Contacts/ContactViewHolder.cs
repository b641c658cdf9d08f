/*
 * Renders one contact row with its name, rating, creation date, an optional country flag, the
 * newest non-empty note and a photo that Picasso loads from a device file. Contacts outside the
 * allowance get a reduced locked layout instead. Because holders are recycled, BindContact sets
 * every view it uses on each call. It also stores the contact, so that a tap on the root container
 * can raise ContactSelected.
 */
using System;
using System.Linq;

using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Graphics.Drawables;

using Com.Lilarcor.Cheeseknife;
using Square.Picasso;

using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.Adapters.ViewHolders.Utility;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Adapters.ViewHolders.Contacts
{
	public class ContactViewHolder : RecyclerView.ViewHolder
    {
        [InjectView(Resource.Id.ContactViewRootContainer)]
        private View rootContainer;

        [InjectView(Resource.Id.ContactViewContactNameTextView)]
        private TextView contactNameText;

        [InjectView(Resource.Id.ContactViewNoteTextContextText)]
        private TextView noteTextContextText;

		[InjectView(Resource.Id.ContactViewContactImageView)]
		private ImageView contactPhotoImageView;

		[InjectView(Resource.Id.ContactViewContactRatingBar)]
		private RatingBar contactRatingBar;

		[InjectView(Resource.Id.ContactViewCountryFlagImageView)]
		private ImageView contactCountryFlagImageView;

		[InjectView(Resource.Id.ContactViewContactCreationDateLabel)]
		private TextView contactCreationDateLabel;

        private Context owner;
		private Picasso picasso;
		private FlagIconCache flagIconCache;
		private IFileRepository fileRepository;

		/// <summary>
		/// Null until BindContact runs; until then the click handler ignores taps instead of
		/// throwing.
		/// </summary>
		private Contact boundContact = null;

        public event EventHandler<Contact> ContactSelected;

        public ContactViewHolder(Context owner, Picasso picasso, View itemView, FlagIconCache flagIconCache, IFileRepository fileRepository) : base(itemView)
        {
			if (owner == null)
			{
				throw new ArgumentNullException(nameof(owner));
			}
			if(picasso == null)
			{
				throw new ArgumentNullException(nameof(picasso));
			}
			if(flagIconCache == null)
			{
				throw new ArgumentNullException(nameof(flagIconCache));
			}
			if(fileRepository == null)
			{
				throw new ArgumentNullException(nameof(fileRepository));
			}

            Cheeseknife.Inject(this, itemView);
            this.owner = owner;
			this.flagIconCache = flagIconCache;
			this.picasso = picasso;
			this.fileRepository = fileRepository;
        }

        public void BindContact(Contact contact)
        {
			if(contact == null)
			{
				throw new ArgumentNullException(nameof(contact));
			}

			this.boundContact = contact;

			string name = "";
			// Contacts with an identity take their name and flag from it; others use their own
			// Name and hide the flag with Gone, so it takes no space.
			if (contact.HasIdentity)
			{
				name = contact.Identity.Name;

				var countryCode = contact.Identity.CountryCode;

				if (string.IsNullOrEmpty(countryCode))
				{
					// A null or empty country code is looked up under the key "unknown", so the
					// cache never receives an empty key.
					countryCode = "unknown";
				}

				var flagImage = this.flagIconCache.GetFlagIcon(countryCode);
				this.contactCountryFlagImageView.SetImageDrawable(flagImage);
				this.contactCountryFlagImageView.Visibility = ViewStates.Visible;
			}
			else
			{
				name = contact.Name;
				this.contactCountryFlagImageView.Visibility = ViewStates.Gone;
			}

			this.contactNameText.Text = name;
			this.contactRatingBar.Rating = contact.Rating;
			// The "F" format gives the full date and long time pattern of the current culture.
			this.contactCreationDateLabel.Text = contact.CreationDate.ToString("F");

			var photoView = this.contactPhotoImageView;

			// GetDimension returns the size in pixels as a float, which is truncated to int here;
			// the locked branch halves this value.
			var photoImageHeightWidth = (int)owner.Resources.GetDimension(Resource.Dimension.contacts_photo_size);

			// Locked contacts show a gray background and a lock icon at half the photo size, for
			// example 48 becomes 24. The note text is cleared, and no Picasso request is made for
			// this view.
			if (!contact.IsWithinAllowance)
			{
				rootContainer.Background = new ColorDrawable(owner.Resources.GetColor(Resource.Color.gray_100));
				photoView.SetImageResource(Resource.Drawable.ic_lock_outline_black_24dp);
				photoView.LayoutParameters.Width = photoImageHeightWidth / 2;
				photoView.LayoutParameters.Height = photoImageHeightWidth / 2;
				noteTextContextText.Text = "";
				
				return;
			}

			// Restores the full photo size, since a recycled holder may still carry the halved
			// size from an earlier locked bind.
			photoView.LayoutParameters.Width = photoImageHeightWidth;
			photoView.LayoutParameters.Height = photoImageHeightWidth;

			// The background is reset for the same reason, replacing the gray that a locked
			// contact sets.
			rootContainer.Background = new ColorDrawable(owner.Resources.GetColor(Android.Resource.Color.White));

			// Picks the most recent note that has text: with a note "hi" at 10:00 and an empty
			// note at 11:00, "hi" is shown; when no note has text, the label is cleared.
			Note note = contact.Notes
				.Where(n => string.IsNullOrEmpty(n.TextContent) == false)
				.OrderByDescending(n => n.CreationDate)
				.FirstOrDefault();

			if (note != null)
			{
				noteTextContextText.Text = note.TextContent;
			}
			else
			{
				noteTextContextText.Text = "";
			}

			// Image
			if(!string.IsNullOrEmpty(contact.PhotoFilename))
			{
				string completePhotoPathOnDevice = this.fileRepository.GetCompletePathToFilename(contact.PhotoFilename);
				this.picasso.Load("file://" + completePhotoPathOnDevice).Error(Resource.Drawable.user_silhouette_dark).Fit().RoundImage(Resource.Dimension.contacts_photo_size, this.owner).Into(this.contactPhotoImageView);
			}
			else
			{
				this.contactPhotoImageView.SetImageResource(Resource.Drawable.user_silhouette_dark);
			}
        }

		[InjectOnClick(Resource.Id.ContactViewRootContainer)]
		public void OnRootContainerViewClicked(object source, EventArgs args)
		{
			if(this.boundContact == null)
			{
				return;
			}
			this.ContactSelected?.Invoke(this, this.boundContact);
		}
    }
}
