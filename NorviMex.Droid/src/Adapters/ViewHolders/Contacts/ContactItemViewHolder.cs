/*
 * Exposes the contact row's injected views as public properties for the adapter to fill, and
 * reports taps as an adapter position rather than as a bound contact.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Com.Lilarcor.Cheeseknife;

namespace NorviMex.Droid.Adapters.ViewHolders.Contacts
{
	public class ContactItemViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler<int> ViewClicked;

		[InjectView(Resource.Id.ContactViewRootContainer)]
		public View RootContainer { get; private set; }

		[InjectView(Resource.Id.ContactViewContactNameTextView)]
		public TextView ContactNameText { get; private set; }

		[InjectView(Resource.Id.ContactViewNoteTextContextText)]
		public TextView NoteTextContextText { get; private set; }

		[InjectView(Resource.Id.ContactViewContactImageView)]
		public ImageView ContactPhotoImageView { get; private set; }
		[InjectView(Resource.Id.ContactViewContactRatingBar)]
		public RatingBar ContactRatingBar { get; private set; }

		[InjectView(Resource.Id.ContactViewCountryFlagImageView)]
		public ImageView ContactCountryFlagImageView { get; private set; }


		public ContactItemViewHolder(View itemView) : base(itemView)
		{
			Cheeseknife.Inject(this, itemView);

			// The whole item view is the click target, and the handler is attached once here for
			// the life of the holder.
			itemView.Click += OnViewClicked;
		}

		private void OnViewClicked(object sender, EventArgs e)
		{
			// AdapterPosition can be RecyclerView.NoPosition (-1) while a layout is pending, so
			// listeners must check it before indexing their data.
			this.ViewClicked?.Invoke(this, base.AdapterPosition);
		}
	}
}
