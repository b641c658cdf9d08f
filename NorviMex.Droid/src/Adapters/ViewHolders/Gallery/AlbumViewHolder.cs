/*
 * Shows an album's cover and name as one tappable tile in a recycled list. The constructor checks
 * its arguments, injects the views and keeps Picasso and the square edge. BindToAlbum loads the
 * cover, sets the name and remembers the album, and the container click then raises AlbumSelected
 * with that album.
 */
using System;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using Android.Support.V7.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Gallery;

namespace NorviMex.Droid.Adapters.ViewHolders.Gallery
{
	/// <summary>
	/// Photo album tile with a square cover and the album name.
	/// </summary>
	public class AlbumViewHolder: RecyclerView.ViewHolder
	{
		public event EventHandler<Album> AlbumSelected;

		[InjectView(Resource.Id.cover_image_view)]
		private ImageView coverImageView;

		[InjectView(Resource.Id.name_label)]
		private TextView nameLabel;

		private Picasso picasso;
		private int imageSize;

		/// <summary>
		/// Set last in BindToAlbum, so if an earlier step there throws, the previously bound album
		/// stays in place.
		/// </summary>
		private Album boundAlbum;
		public AlbumViewHolder(View itemView, Picasso picasso, int imageSize) : base(itemView)
		{
			if (itemView == null)
			{
				throw new ArgumentNullException(nameof(itemView));
			}
			if(picasso == null)
			{
				throw new ArgumentNullException(nameof(picasso));
			}
			Cheeseknife.Inject(this, itemView);
			this.picasso = picasso;
			this.imageSize = imageSize;
		}

		public void BindToAlbum(Album album)
		{
			if(album == null)
			{
				throw new ArgumentNullException(nameof(album));
			}
			// The cover is cropped to an imageSize square, for example 300 gives 300×300.
			this.picasso.Load(album.CoverImageUrl).Resize(this.imageSize, this.imageSize).CenterCrop().Into(this.coverImageView);
			this.nameLabel.Text = album.Name;

			this.boundAlbum = album;
		}

		[InjectOnClick(Resource.Id.album_container)]
		private void OnAlbumViewClicked(object source, EventArgs args)
		{
			// A click before any bind throws.
			if(this.boundAlbum == null)
			{
				throw new InvalidOperationException("No album was bound before the click, this is illegal");
			}
			// With no subscribers the null-conditional call does nothing and the click is dropped.
			this.AlbumSelected?.Invoke(this, this.boundAlbum);
		}
	}
}
