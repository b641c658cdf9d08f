/*
 * Shows a caller-supplied list of Media as pill buttons, with one pill highlighted at a time. The
 * chosen item is kept in selectedMediaItem and reapplied on every bind. While nothing has been
 * chosen, position 0 is the highlighted pill. Every holder ever created is recorded, so a tap can
 * clear the highlight on all of them before setting it on the tapped one.
 */
using Android.Bluetooth;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using NorviMex.Droid.Adapters.ViewHolders;

namespace NorviMex.Droid.Adapters
{
    public class PillsMediaAdapter : RecyclerView.Adapter
    {
        // Listen for clicks on any pill 
        public event EventHandler<Media> MediaSelected;

        /// <summary>
        /// The caller's list is used as it is. ItemCount reads its Count each time it is asked.
        /// </summary>
        private List<Media> media;
        private Context owner;
        private LayoutInflater layoutInflater;
        /// <summary>
        /// Holders are added here and never removed, so later taps reach every pill view created so
        /// far.
        /// </summary>
        private List<PillsMediaViewHolder> pillViewHolders;
        private Media selectedMediaItem;

        /// <summary>
        /// media is not null-checked, so a null list only fails once ItemCount is read.
        /// </summary>
        public PillsMediaAdapter(Context owner, List<Media> media)
        {
            if (owner == null) { throw new ArgumentNullException("owner"); }
            this.owner = owner;
            this.media = media;
            layoutInflater = LayoutInflater.From(owner);

            pillViewHolders = new List<PillsMediaViewHolder>();
        }

        public override int ItemCount
        {
            get
            {
                return media.Count;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var pillsViewHolder = new PillsMediaViewHolder(layoutInflater.Inflate(Resource.Layout.pill_btn, parent, false));
            pillsViewHolder.MediaSelected += OnMediaSelected;

            // The first holder created is highlighted, which assumes it shows the first pill;
            // binding then sets the highlight from the selected media.
            if (!pillViewHolders.Any())
            {
                pillsViewHolder.SetSelected(true);
            }
            pillViewHolders.Add(pillsViewHolder);

            return pillsViewHolder;
        }

        /// <summary>
        /// With no selection, only position 0 is highlighted. Otherwise the highlighted pill is the
        /// one whose Media is the same object as selectedMediaItem, a reference comparison because
        /// Media defines no equality.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var mediaItem = media[position];

            (holder as PillsMediaViewHolder).BindToMedia(mediaItem);
            (holder as PillsMediaViewHolder).SetSelected(selectedMediaItem == null ? position == 0 : selectedMediaItem == mediaItem);
        }

        private void OnMediaSelected(object sender, Media selectedMedia)
        {
            selectedMediaItem = selectedMedia;
            // Notify parent that the media was selected
            MediaSelected?.Invoke(this, selectedMedia);

            // Every recorded holder is cleared first, including ones scrolled off screen, and then
            // only the tapped holder is lit.
            pillViewHolders.ForEach(vh => vh.SetSelected(false));
            var mediaPillsViewHolder = sender as PillsMediaViewHolder;

            if (mediaPillsViewHolder != null)
            {
                mediaPillsViewHolder.SetSelected(true);
            }
        }
    }
    /// <summary>
    /// Plain data for one pill: the title it shows and its id.
    /// </summary>
    public class Media
    {
        public string Title { get; set; }
        public long Id { get; set; }
    }
}
