using System;
using NorviMex.Common.PlatformServices;
using Square.Picasso;

namespace NorviMex.Droid.PlatformServices
{
	/// <summary>
	/// Android implementation of IImagesCache that leverages Picasso for caching.
	/// </summary>
	public class PicassoImagesCache : IImagesCache
	{
		private Picasso picasso;

		public PicassoImagesCache(Picasso picasso)
		{
			if (picasso == null)
				throw new ArgumentNullException("picasso");

			this.picasso = picasso;
		}

		/// <summary>
		/// Downloads an image at the specified URL in the device's background, caching the file so that
		/// it can be used later (instead of reading it from the Internet every time).
		/// </summary>
		/// <param name="imageUrl">
		/// The absolute URL where the image can be found.
		/// </param>
		public void PreloadImage(string imageUrl)
		{
			// Fetch only warms Picasso's cache and binds the image to no view, so the caller gets
			// no completion or failure callback.
			picasso.Load(imageUrl).Fetch();
		}
	}
}
