/*
 * Feeds a RecyclerView with news items. SwapNewsItems stores the sequence and redraws the list.
 * OnCreateViewHolder inflates item_news rows and subscribes to each holder's selection event, and
 * OnBindViewHolder passes the item at a position to its holder. A selection in any row is
 * re-raised through NewsItemSelected with the adapter as sender, so callers listen to the adapter
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders;

namespace NorviMex.Droid.Adapters
{
    public class NewsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The caller's sequence is held by reference and stays null until SwapNewsItems runs, so
        /// ItemCount is zero before then.
        /// </summary>
        private IEnumerable<NewsItem> news;
        private Context owner;
        private Picasso picasso;
        private LayoutInflater layoutInflater;

        public NewsAdapter(Context owner, Picasso picasso)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }
            this.layoutInflater = LayoutInflater.From(owner);
            this.picasso = picasso;
            this.owner = owner;
        }

        public override int ItemCount {
            get {
                return news == null ? 0 : news.Count();
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = (NewsItemViewHolder)holder;
            // The local name shadows the field, so the field must be read through this. ElementAt
            // re-enumerates the sequence from the start unless it is a list.
            var news = this.news.ElementAt(position);
            viewHolder.BindToItem(news);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var result = new NewsItemViewHolder(layoutInflater.Inflate(Resource.Layout.item_news, parent, false), picasso, owner);
            // This subscription is made once per created holder, since recycled holders are
            // rebound rather than recreated.
            result.NewsItemSelected += OnNewsItemSelected;
            return result;
        }

        public event EventHandler<NewsItem> NewsItemSelected;

        public void SwapNewsItems(IEnumerable<NewsItem> news)
        {
            if (news == null)
            {
                throw new ArgumentNullException(nameof(news));
            }
            this.news = news;
            NotifyDataSetChanged();
        }

        private void OnNewsItemSelected(object sender, NewsItem selectedNewsItem)
        {
            NewsItemSelected?.Invoke(this, selectedNewsItem);
        }
    }
}
