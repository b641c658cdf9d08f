/*
 * Shows one album photo in a recycled grid cell and reports taps on it. The constructor checks its
 * arguments, injects the views and keeps Picasso and the square edge. BindToAlbumDetail starts the
 * image load and remembers the photo, and the container click raises AlbumDetailSelected with that
 * remembered photo.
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
	/// Single photo in an album grid.
	/// </summary>
	public class AlbumDetailViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler<AlbumImage> AlbumDetailSelected;

		[InjectView(Resource.Id.detail_image_view)]
		private ImageView detailImageView;

		private Picasso picasso;
		/// <summary>
		/// Edge length in pixels used for both width and height of the resized image; it is not
		/// range-checked here.
		/// </summary>
		private int imageSize;
		/// <summary>
		/// Null until the first bind and replaced on each bind, so after recycling a click reports
		/// the latest photo.
		/// </summary>
		private AlbumImage boundAlbumDetail;

		public AlbumDetailViewHolder(View itemView, Picasso picasso, int imageSize) : base(itemView)
		{
			if (itemView == null)
			{
				throw new ArgumentNullException(nameof(itemView));
			}
			if (picasso == null)
			{
				throw new ArgumentNullException(nameof(picasso));
			}
			Cheeseknife.Inject(this, itemView);
			this.picasso = picasso;
			this.imageSize = imageSize;
		}

		public void BindToAlbumDetail(AlbumImage albumDetail)
		{
			if(albumDetail == null)
			{
				throw new ArgumentNullException(nameof(albumDetail));
			}
			// Each photo is cropped to an imageSize square.
			this.picasso.Load(albumDetail.ImageUrl).Resize(this.imageSize, this.imageSize).CenterCrop().Into(this.detailImageView);
			this.boundAlbumDetail = albumDetail;
		}

		[InjectOnClick(Resource.Id.album_detail_container_view)]
		private void OnAlbumDetailClicked(object source, EventArgs args)
		{
			if(this.boundAlbumDetail == null)
			{
				// A click before any bind throws.
				throw new InvalidOperationException("No album was bound before the click, this is illegal");
			}
			this.AlbumDetailSelected?.Invoke(this, this.boundAlbumDetail);
		}
	}
}
