/*
 * Fills a news card with a headline, author, topic, an optional two-line summary, a cover image
 * and a publication date string, and raises NewsItemSelected with the bound item when the card is
 * tapped. InteractionEnabled starts true, and while it is false, taps do nothing.
 */
using System;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using Android.Support.V7.Widget;
using Android.Content;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Utility;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Droid.Adapters.ViewHolders.Utility;

namespace NorviMex.Droid.Adapters.ViewHolders
{
	public class NewsItemViewHolder: RecyclerView.ViewHolder
	{
		[InjectView(Resource.Id.cover_image_view)]
		private ImageView coverImageView;

		[InjectView(Resource.Id.topic_label)]
		private TextView topicLabel;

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
		private NewsItem boundItem;

		public event EventHandler<NewsItem> NewsItemSelected;

		public bool InteractionEnabled { get; set; }

		public NewsItemViewHolder(View itemView, Picasso picasso, Context owner) : base(itemView)
		{
			// Views are injected before the argument checks, so a null picasso or owner throws
			// only after injection has run.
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

		public void BindToItem(NewsItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}
			this.boundItem = item;
			this.headlineLabel.Text = item.Headline;

			this.authorNameLabel.Text = item.AuthorName;
			this.topicLabel.Text = item.Topic;
			// The summary view may be absent from the layout in use, which leaves the injected
			// field null; the content is then not shown.
			if(this.summaryLabel != null)
			{
				this.summaryLabel.Text = item.Content;
				this.summaryLabel.SetMaxLines(2);
			}

			// No resize or crop is requested, so the image view's own scaling decides how the
			// cover fits.
			this.picasso.Load(item.CoverImageAddress).Into(this.coverImageView);
			var publicationDateString = PublicationDateHelper.GetPublicationDateOffsetString(owner, item.PublicationDate);
			this.publicationDateLabel.Text = publicationDateString;
		}

		[InjectOnClick(Resource.Id.card_view, true)]
		public void OnItemViewClicked(object source, EventArgs args)
		{
			if (this.InteractionEnabled == false)
			{
				return;
			}

			if (this.boundItem == null)
			{
				// A tap before the first bind is ignored instead of throwing.
				return;
			}

			this.NewsItemSelected?.Invoke(this, this.boundItem);
		}
	}
}
