/*
 * Keeps an in-memory list of album images that the caller fills one at a time with AddImage and
 * empties with Clear, each change followed by the matching RecyclerView notification.
 * OnCreateViewHolder inflates a card and subscribes to its selection event, and OnBindViewHolder
 * hands the image at that position to the holder, which loads it through the shared Picasso
 * instance.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.Linq;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Adapters.ViewHolders;

namespace NorviMex.Droid.Adapters
{
    /// <summary>
    /// Shows the images of one floor-plan album; taps are only forwarded through
    /// BlueprintsImageSelected.
    /// </summary>
    public class EventBlueprintsDetailAdapter : RecyclerView.Adapter
    {
        public event EventHandler<AlbumImage> BlueprintsImageSelected;

        private List<AlbumImage> blueprintsImages;
        private Context owner;
        private LayoutInflater layoutInflater;
        private Picasso picasso;
        /// <summary>
        /// Pixel height used for every cell and also passed to each holder; it is not checked, so
        /// zero or negative values pass straight through.
        /// </summary>
        private int imageSize;

        /// <summary>
        /// owner and picasso must not be null; the list starts empty, so ItemCount is zero until
        /// the first AddImage.
        /// </summary>
        public EventBlueprintsDetailAdapter(Context owner, Picasso picasso, int imageSize)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }

            this.picasso = picasso;
            this.owner = owner;
            this.imageSize = imageSize;
            blueprintsImages = new List<AlbumImage>();
            layoutInflater = LayoutInflater.From(owner);
        }

        public override int ItemCount
        {
            get
            {
                return blueprintsImages.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The cast assumes the holder came from OnCreateViewHolder below; any other holder
            // type would give null and throw on the call.
            var blueprintDetail = blueprintsImages[position];

            (holder as BlueprintsDetailViewHolder).BindToBlueprintsDetail(blueprintDetail);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = layoutInflater.Inflate(Resource.Layout.blueprint_detail_recycler, parent, false);
            // Every image cell gets the same fixed height from imageSize.
            view.LayoutParameters.Height = imageSize;
            var viewHolder = new BlueprintsDetailViewHolder(view, picasso, imageSize);
            // Subscribed once when the holder is created, not on each bind, so a recycled holder
            // keeps a single handler.
            viewHolder.BlueprintDetailSelected += OnBlueprintDetailSelected;
            return viewHolder;
        }

        private void OnBlueprintDetailSelected(object sender, AlbumImage selectedImage)
        {
            // Notify parent that the blueprint was selected
            BlueprintsImageSelected?.Invoke(this, selectedImage);
        }

        public void AddImage(AlbumImage newImage)
        {
            blueprintsImages.Add(newImage);
            // Signals the insert at index Count - 1, where the new item sits.
            NotifyItemInserted(blueprintsImages.Count - 1);
        }

        public void Clear()
        {
            blueprintsImages.Clear();
            // A full refresh is used because the removed items are not reported one by one.
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Lets callers check for loaded images without reaching the list.
        /// </summary>
        public bool Any()
        {
            return blueprintsImages.Any();
        }
    }
}
