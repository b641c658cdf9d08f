/*
 * Lists albums in a RecyclerView that grows one album at a time through AddAlbum and is emptied by
 * ClearAlbums. Each row is inflated at a fixed height and bound through an album view holder. When
 * a holder reports a selection, the adapter raises AlbumSelected. It then replaces the host
 * fragment's container with a gallery fragment for that album and keeps the previous screen on the
 * back stack.
 */
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using System;
using System.Collections.Generic;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Adapters.ViewHolders.Gallery;
using NorviMex.Droid.Fragments.Gallery;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Adapters
{
  public class EventGalleryAlbumAdapter : RecyclerView.Adapter
  {
    public event EventHandler<Album> AlbumSelected;

    private List<Album> albums;
    private Context owner;
    private LayoutInflater layoutInflater;
    private Picasso picasso;
    private Fragment hostFragment;
    /// <summary>
    /// Row height in pixels, also passed to each view holder.
    /// </summary>
    private int imageSize;

    public EventGalleryAlbumAdapter(Context owner, Picasso picasso, int imageSize, Fragment hostFragment)
    {
      if (owner == null)
        throw new ArgumentNullException(nameof(owner));
      else if (picasso == null)
        throw new ArgumentNullException(nameof(picasso));
      else if (hostFragment == null)
        throw new ArgumentNullException(nameof(hostFragment));

      this.picasso = picasso;
      this.owner = owner;
      this.imageSize = imageSize;
      this.hostFragment = hostFragment;
      this.albums = new List<Album>();
      this.layoutInflater = LayoutInflater.From(owner);
    }

    public override int ItemCount
    {
      get
      {
        return albums.Count;
      }
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      var album = albums[position];
      var albumViewHolder = holder as AlbumViewHolder;
      albumViewHolder.BindToAlbum(album);
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      var contentView = layoutInflater.Inflate(Resource.Layout.RowGalleryAlbum, parent, false);
      // Forces every row to be imageSize tall, whatever the layout declares.
      contentView.LayoutParameters.Height = imageSize;
      var viewHolder = new AlbumViewHolder(contentView, picasso, imageSize);
      viewHolder.AlbumSelected += OnAlbumSelected;

      return viewHolder;
    }

    private void OnAlbumSelected(object sender, Album selectedAlbum)
    {
      AlbumSelected?.Invoke(this, selectedAlbum);

      // Navigates only after listeners have been notified. AddToBackStack(null) lets Back return
      // to the album list.
      var fragment = GalleryFragment.NewInstance(selectedAlbum.EventId, selectedAlbum.Id);
      hostFragment.FragmentManager.BeginTransaction()
                                         .Replace(Resource.Id.FragmentContainer, fragment)
                                         .AddToBackStack(null)
                                         .Commit();
    }

    public void AddAlbum(Album newAlbum)
    {
      this.albums.Add(newAlbum);
      // The new album is last in the list, so the first album added is inserted at position 0.
      this.NotifyItemInserted(albums.Count - 1);
    }

    public void ClearAlbums()
    {
      this.albums.Clear();
      // Requests a full refresh because every row is gone.
      this.NotifyDataSetChanged();
    }
  }
}
