/*
 * Stands in for an event's contents with no data. Each list method returns a completed task that
 * holds an empty sequence for any event id. Each lookup of a single news item or album page throws
 * ResourceNotFoundException.
 */
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Gallery;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Fakes
{
    /// <summary>
    /// The fake events have no news, videos, albums or blueprints.
    /// </summary>
    public class FakeEventContentsProvider : IEventContentsProvider
    {
        public Task<IEnumerable<NewsItem>> GetEventNewsAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<NewsItem>());
        }

        public Task<NewsItem> GetNewsItemAsync(long newsItemId)
        {
            // The method is not async, so the exception leaves the call itself rather than a
            // returned task. Callers see it before they await anything.
            throw new ResourceNotFoundException();
        }

        public Task<IEnumerable<EventVideo>> GetEventVideosAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<EventVideo>());
        }

        public Task<IEnumerable<Album>> GetEventGalleryAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<Album>());
        }

        /// <summary>
        /// The page argument is not read, so every album id and page number fails the same way.
        /// </summary>
        public Task<AlbumImagesPage> GetAlbumDetailAsync(long eventId, long albumId, int page = 0)
        {
            throw new ResourceNotFoundException();
        }

        public Task<IEnumerable<Album>> GetEventBlueprintAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<Album>());
        }
    }
}
