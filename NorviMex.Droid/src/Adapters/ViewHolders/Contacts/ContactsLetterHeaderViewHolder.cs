/*
 * Holds the text view of an alphabetical header row, whose text the adapter sets through
 * HeaderTitle.
 */
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Com.Lilarcor.Cheeseknife;

namespace NorviMex.Droid.Adapters.ViewHolders.Contacts
{
	public class ContactsLetterHeaderViewHolder : RecyclerView.ViewHolder
	{
		public TextView HeaderTitle { get; private set; }

		public ContactsLetterHeaderViewHolder(View view) : base (view)
		{
			// FindViewById returns null if the layout lacks this id.
			this.HeaderTitle = view.FindViewById<TextView>(Resource.Id.contact_letter_header_text);
		}
	}
}
