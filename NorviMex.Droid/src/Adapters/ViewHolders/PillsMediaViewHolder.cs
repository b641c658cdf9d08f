/*
 * Shows a media item as a tappable pill with its title and raises MediaSelected with the bound
 * item. A tap before BindToMedia throws InvalidOperationException.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;

namespace NorviMex.Droid.Adapters.ViewHolders
{
	public class PillsMediaViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler<Media> MediaSelected;

		[InjectView(Resource.Id.pill_text_view)]
		private TextView mediaPillTitle;

		private Media boundMedia;

		public PillsMediaViewHolder(View itemView) : base(itemView)
		{
			if (itemView == null)
			{
				throw new ArgumentNullException(nameof(itemView));
			}

			Cheeseknife.Inject(this, itemView);
		}

		public void BindToMedia(Media medio)
		{
			if (medio == null)
			{
				throw new ArgumentNullException(nameof(medio));
			}
			this.mediaPillTitle.Text = medio.Title;

			this.boundMedia = medio;
		}

		[InjectOnClick(Resource.Id.container_view)]
		private void OnMediaViewClicked(object source, EventArgs args)
		{
			if (this.boundMedia == null)
			{
				throw new InvalidOperationException("No agenda was bound before the click, this is illegal");
			}
			this.MediaSelected?.Invoke(this, this.boundMedia);
		}

		/// <summary>
		/// Selection is not stored in the holder, so the adapter must call this on every bind, or a
		/// recycled pill keeps its old background. True picks the red pill drawable and false picks
		/// the white one.
		/// </summary>
		public void SetSelected(bool selected)
		{
			if (selected == true)
			{
				this.mediaPillTitle.SetBackgroundResource(Resource.Drawable.pill_horizontal_red_left);
			}
			else
			{
				this.mediaPillTitle.SetBackgroundResource(Resource.Drawable.pill_horizontal_white_left);
			}
		}
	}
}
