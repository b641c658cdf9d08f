/*
 * Shows album images in a RecyclerView that grows through AddImage and is emptied by Clear. Rows
 * are inflated at the fixed imageSize height and bound by an image detail view holder, whose
 * selection is re-raised as AlbumImageSelected. Unlike the album adapter, this adapter does not
 * navigate. Any lets callers check whether any images are loaded.
 */
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.Linq;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Adapters.ViewHolders.Gallery;
using NorviMex.Droid.Fragments.Gallery;

namespace NorviMex.Droid.Adapters
{
  public class EventGalleryDetailAdapter : RecyclerView.Adapter
  {
    public event EventHandler<AlbumImage> AlbumImageSelected;

    private List<AlbumImage> albumImages;
    private Context owner;
    private LayoutInflater layoutInflater;
    private Picasso picasso;
    /// <summary>
    /// Row height in pixels, also passed to each holder.
    /// </summary>
    private int imageSize;

    public EventGalleryDetailAdapter(Context owner, Picasso picasso, int imageSize)
    {
      if (owner == null)
        throw new ArgumentNullException(nameof(owner));
      else if (picasso == null)
        throw new ArgumentNullException(nameof(picasso));

      this.picasso = picasso;
      this.owner = owner;
      this.imageSize = imageSize;
      this.albumImages = new List<AlbumImage>();
      this.layoutInflater = LayoutInflater.From(owner);
    }

    public override int ItemCount
    {
      get
      {
        return albumImages.Count;
      }
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      var albumImage = albumImages[position];
      // The as-cast relies on OnCreateViewHolder, which only builds AlbumDetailViewHolder.
      var albumImageViewHolder = holder as AlbumDetailViewHolder;
      albumImageViewHolder.BindToAlbumDetail(albumImage);
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      var contentView = layoutInflater.Inflate(Resource.Layout.RowGalleryDetail, parent, false);
      contentView.LayoutParameters.Height = imageSize;
      var viewHolder = new AlbumDetailViewHolder(contentView, picasso, imageSize);
      viewHolder.AlbumDetailSelected += OnAlbumDetailSelected;

      return viewHolder;
    }

    private void OnAlbumDetailSelected(object sender, AlbumImage selectedImage)
    {
      AlbumImageSelected?.Invoke(this, selectedImage);
    }

    public void AddImage(AlbumImage newImage)
    {
      this.albumImages.Add(newImage);
      // The new image is inserted at the last index, so the first image goes to position 0.
      this.NotifyItemInserted(albumImages.Count - 1);
    }

    public void Clear()
    {
      this.albumImages.Clear();
      this.NotifyDataSetChanged();
    }

    /// <summary>
    /// True once at least one image has been added since the last Clear.
    /// </summary>
    public bool Any()
    {
      return this.albumImages.Any();
    }
  }
}
