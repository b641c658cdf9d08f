/*
 * Shows one album image as a square thumbnail and raises BlueprintDetailSelected with that image
 * when the detail container is tapped. BindToBlueprintsDetail stores the image for the click
 * handler, so binding must come before any tap, which otherwise throws.
 */
using System;
using Android.Views;
using Android.Widget;
using Square.Picasso;
using Android.Support.V7.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Gallery;

namespace NorviMex.Droid.Adapters.ViewHolders
{
	public class BlueprintsDetailViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler<AlbumImage> BlueprintDetailSelected;

		[InjectView(Resource.Id.detail_image_view)]
		private ImageView detailImageView;

		private Picasso picasso;
		private int imageSize;
		private AlbumImage boundBlueprintsDetail;

		public BlueprintsDetailViewHolder(View itemView, Picasso picasso, int imageSize) : base(itemView)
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

		public void BindToBlueprintsDetail(AlbumImage blueprintsDetail)
		{
			if (blueprintsDetail == null)
			{
				throw new ArgumentNullException(nameof(blueprintsDetail));
			}
			// The image is scaled and centre-cropped to imageSize by imageSize, so a non-square
			// source loses its edges rather than being stretched.
			this.picasso.Load(blueprintsDetail.ImageUrl).Resize(this.imageSize, this.imageSize).CenterCrop().Into(this.detailImageView);
			this.boundBlueprintsDetail = blueprintsDetail;
		}

		[InjectOnClick(Resource.Id.album_detail_container_view)]
		private void OnBlueprintDetailClicked(object source, EventArgs args)
		{
			if (this.boundBlueprintsDetail == null)
			{
				throw new InvalidOperationException("No album was bound before the click, this is illegal");
			}
			// Listeners receive the holder as sender and the stored image, so they need no
			// position lookup.
			this.BlueprintDetailSelected?.Invoke(this, this.boundBlueprintsDetail);
		}
	}
}
