/*
 * Feeds a RecyclerView with event videos. SwapVideos stores the sequence and redraws the list.
 * OnCreateViewHolder inflates item_eventvideo rows and subscribes to each holder's selection
 * event, and OnBindViewHolder hands the video at a position to its holder. A selection in any row
 * is re-raised through EventVideoSelected with the adapter as sender, so callers subscribe once to
 * the adapter rather than to each row.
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
    public class EventVideosAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The caller's sequence is held by reference. It stays null until the first SwapVideos,
        /// which is why ItemCount reports zero before then.
        /// </summary>
        private IEnumerable<EventVideo> videos;
        private Context owner;
        private Picasso picasso;
        private LayoutInflater layoutInflater;

        public EventVideosAdapter(Context owner, Picasso picasso)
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
                return videos == null ? 0 : videos.Count();
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = (EventVideoViewHolder)holder;
            // ElementAt walks the sequence from its start unless the sequence is a list, so a lazy
            // query here is re-run for every bound row.
            var eventVideo = this.videos.ElementAt(position);
            viewHolder.BindToItem(eventVideo);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var result = new EventVideoViewHolder(layoutInflater.Inflate(Resource.Layout.item_eventvideo, parent, false), picasso, owner);
            // This subscription is made once per created holder, not once per bind, because
            // RecyclerView reuses holders across positions.
            result.EventVideoSelected += OnEventVideoSelected;
            return result;
        }

        public event EventHandler<EventVideo> EventVideoSelected;

        public void SwapVideos(IEnumerable<EventVideo> videos)
        {
            if (videos == null)
            {
                throw new ArgumentNullException(nameof(videos));
            }
            this.videos = videos;
            NotifyDataSetChanged();
        }

        private void OnEventVideoSelected(object sender, EventVideo selectedEventVideo)
        {
            EventVideoSelected?.Invoke(this, selectedEventVideo);
        }
    }
}
