namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Images cache interface, for platform-specific
	/// image caching libraries. This way applications can
	/// request certain published images to be loaded 
	/// beforehand.
	/// </summary>
	public interface IImagesCache
	{
		/// <summary>
		/// Requests an image to be preloaded onto disk, from a
		/// given image URL.
		/// </summary>
		/// <param name="imageUrl">Image URL.</param>
		void PreloadImage(string imageUrl);
	}
}
