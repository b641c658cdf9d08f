/*
 * Shows an advertisement image over a blurred copy of itself and raises AdvertisementSelected with
 * the bound advertisement when its container is tapped. BindToAdvertisement must run before a tap,
 * which otherwise throws InvalidOperationException.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Com.Lilarcor.Cheeseknife;
using Square.Picasso;
using Android.Support.V7.Widget;
using Android.Content;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Adapters.ViewHolders
{
	public class ExhibitorAdvertisementViewHolder : RecyclerView.ViewHolder
	{
		[InjectView(Resource.Id.ad_image_view)]
		private ImageView adImageView;

		[InjectView(Resource.Id.ad_image_background)]
		private ImageView backgroundImageView;

		public event EventHandler<Advertisement> AdvertisementSelected;

		private Picasso picasso;
		private Context owner;
		private Advertisement boundAdvertisement;

		public ExhibitorAdvertisementViewHolder(View itemView, Context owner, Picasso picasso) : base(itemView)
		{
			if (picasso == null)
			{
				throw new ArgumentNullException(nameof(picasso));
			}
			if (owner == null)
			{
				throw new ArgumentNullException(nameof(owner));
			}
			Cheeseknife.Inject(this, itemView);
			this.picasso = picasso;
			this.owner = owner;
		}

		public void BindToAdvertisement(Advertisement advertisement)
		{
			if (advertisement == null)
			{
				throw new ArgumentNullException(nameof(advertisement));
			}

			this.picasso.Load(advertisement.ImageUrl).Into(this.adImageView);
			// The same URL is requested twice: once unchanged for the foreground view, and once
			// through BlurImage with the owner context and 25 for the background, so each view
			// gets its own request.
			this.picasso.Load(advertisement.ImageUrl).BlurImage(this.owner, 25).Into(this.backgroundImageView);
			// Stored after both loads start, so the click handler sees the advertisement whose
			// images were last requested.
			this.boundAdvertisement = advertisement;
		}

		[InjectOnClick(Resource.Id.ad_container_view)]
		private void OnContainerViewClicked(object source, EventArgs args)
		{
			if (this.boundAdvertisement == null)
			{
				throw new InvalidOperationException("Cannot click an unbound advertisement view");
			}
			this.AdvertisementSelected?.Invoke(this, this.boundAdvertisement);
		}
	}
}
