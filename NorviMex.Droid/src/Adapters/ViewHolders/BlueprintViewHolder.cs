/*
 * Shows one gallery album as a square cover image with its name, and raises BlueprintSelected with
 * that album when the album container is tapped. The adapter must call BindToBlueprint before any
 * tap, because the holder keeps the last bound album for the click handler and throws if none was
 * bound.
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
	public class BlueprintViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler<Album> BlueprintSelected;

		[InjectView(Resource.Id.cover_image_view)]
		private ImageView coverImageView;

		[InjectView(Resource.Id.name_label)]
		private TextView nameLabel;

		private Picasso picasso;
		private int imageSize;

		private Album boundBlueprint;

		public BlueprintViewHolder(View itemView, Picasso picasso, int imageSize) : base(itemView)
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

		public void BindToBlueprint(Album album)
		{
			if (album == null)
			{
				throw new ArgumentNullException(nameof(album));
			}
			// Resize to a square and then CenterCrop fills it without distortion; with imageSize
			// 300, a 600x400 cover scales to 450x300 and is cropped to its central 300x300.
			this.picasso.Load(album.CoverImageUrl).Resize(this.imageSize, this.imageSize).CenterCrop().Into(this.coverImageView);
			this.nameLabel.Text = album.Name;

			this.boundBlueprint = album;
		}

		[InjectOnClick(Resource.Id.album_container)]
		private void OnAlbumViewClicked(object source, EventArgs args)
		{
			if (this.boundBlueprint == null)
			{
				throw new InvalidOperationException("No album was bound before the click, this is illegal");
			}
			this.BlueprintSelected?.Invoke(this, this.boundBlueprint);
		}
	}
}
