/*
 * Declares fetches for each event of news, videos, gallery albums and blueprints, plus fetches of
 * a single news item by id and of one page of an album's images.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Gallery;


namespace NorviMex.Common.DataAccess
{
    /// <summary>
    /// Provides a way for fetching event contents and news.
    /// </summary>
    public interface IEventContentsProvider
    {
		Task<IEnumerable<NewsItem>> GetEventNewsAsync(long eventId);

		Task<NewsItem> GetNewsItemAsync(long newsItemId);

		Task<IEnumerable<EventVideo>> GetEventVideosAsync(long eventId);

		Task<IEnumerable<Album>> GetEventGalleryAsync(long eventId);

		/// <summary>
		/// If page is omitted, 0 is passed.
		/// </summary>
		Task<AlbumImagesPage> GetAlbumDetailAsync(long eventId, long albumId, int page = 0);

		/// <summary>
		/// Blueprints come back as the same Album type that the gallery uses.
		/// </summary>
		Task<IEnumerable<Album>> GetEventBlueprintAsync(long eventId);
    }
}
