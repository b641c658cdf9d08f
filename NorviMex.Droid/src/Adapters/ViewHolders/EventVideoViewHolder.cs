/*
 * Fills a video card with a title, a two-line summary, a thumbnail, a play icon and a publication
 * date string, and raises EventVideoSelected with the bound video when the card is tapped.
 * InteractionEnabled is true by default and lets the owner switch off taps without unbinding.
 */
using System;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Square.Picasso;
using Android.Support.V7.Widget;
using Android.Content;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders.Utility;

namespace NorviMex.Droid.Adapters.ViewHolders
{
	public class EventVideoViewHolder : RecyclerView.ViewHolder
	{
		[InjectView(Resource.Id.play_icon_view)]
		private ImageView playIconView;

		[InjectView(Resource.Id.cover_image_view)]
		private ImageView coverImageView;

		[InjectView(Resource.Id.headline_label)]
		private TextView headlineLabel;

		[InjectView(Resource.Id.publication_date_label)]
		private TextView publicationDateLabel;

		[InjectView(Resource.Id.author_name_label)]
		private TextView authorNameLabel;

		[InjectView(Resource.Id.summary_label)]
		private TextView summaryLabel;

		private Context owner;
		private Picasso picasso;
		private EventVideo boundItem;

		public event EventHandler<EventVideo> EventVideoSelected;

		public bool InteractionEnabled { get; set; }

		public EventVideoViewHolder(View itemView, Picasso picasso, Context owner) : base(itemView)
		{
			Cheeseknife.Inject(this, itemView);
			if (picasso == null)
			{
				throw new ArgumentNullException(nameof(picasso));
			}
			if (owner == null)
			{
				throw new ArgumentNullException(nameof(owner));
			}
			this.owner = owner;
			this.picasso = picasso;
			this.InteractionEnabled = true;
		}

		public void BindToItem(EventVideo item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}
			this.boundItem = item;
			this.headlineLabel.Text = item.Title;
			this.summaryLabel.Text = item.Description;

			// The description is cut to two lines of text.
			this.summaryLabel.SetMaxLines(2);

			// Videos always show the play icon and hide the author label with Gone, so the label
			// takes no layout space.
			this.playIconView.Visibility = ViewStates.Visible;
			this.authorNameLabel.Visibility = ViewStates.Gone;

			this.picasso.Load(item.ThumbnailImageAddress).Into(this.coverImageView);
			// The owner context is passed along with the date to build the label text.
			var publicationDateString = PublicationDateHelper.GetPublicationDateOffsetString(owner, item.PublicationDate);
			this.publicationDateLabel.Text = publicationDateString;
		}

		[InjectOnClick(Resource.Id.card_view, true)]
		public void OnItemViewClicked(object source, EventArgs args)
		{
			// This is checked before the bound item, so a disabled card never raises the event,
			// even when bound.
			if (this.InteractionEnabled == false)
			{
				return;
			}

			if (this.boundItem == null)
			{
				// Taps on an unbound card are ignored silently rather than throwing.
				return;
			}

			this.EventVideoSelected?.Invoke(this, this.boundItem);
		}
	}
}
