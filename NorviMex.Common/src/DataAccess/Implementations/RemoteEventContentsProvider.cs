/*
 * Reads event news, videos, gallery albums and album pages from the public part of the web
 * service. Every method appends a path built from its ids to configuration.WebServiceBase and
 * sends a plain GET through the request processor, with no authentication step. A non-success
 * status throws; otherwise the body is decoded with the JSON codec into NewsItem, EventVideo,
 * Album or AlbumImagesPage. The methods share no state and can be called in any order.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using NorviMex.Common.Configuration;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Common.Utility;

namespace NorviMex.Common.DataAccess.Implementations
{
    public class RemoteEventContentsProvider : IEventContentsProvider
    {
        private IHttpRequestProcessor requestProcessor;
        private IConfigurationProvider configuration;
        private IJsonCodec jsonCodec;
        private IDateTimeZoneConverter dateTimeConverter;

        /// <summary>
        /// Rejects a null for any of the four services with ArgumentNullException before assigning
        /// any field.
        /// </summary>
        public RemoteEventContentsProvider(IHttpRequestProcessor requestProcessor, IConfigurationProvider configuration, IJsonCodec jsonCodec, IDateTimeZoneConverter dateTimeConverter)
        {
            if (requestProcessor == null) { throw new System.ArgumentNullException("requestProcessor"); }
            if (configuration == null) { throw new System.ArgumentNullException("configuration"); }
            if (jsonCodec == null) { throw new System.ArgumentNullException("jsonCodec"); }
            if (dateTimeConverter == null) { throw new System.ArgumentNullException("dateTimeConverter"); }

            this.requestProcessor = requestProcessor;
            this.configuration = configuration;
            this.jsonCodec = jsonCodec;
            this.dateTimeConverter = dateTimeConverter;
        }

        /// <summary>
        /// The id is joined straight into the path with no check; for example, eventId 42 appends
        /// /public/api/event/42/news to the base. EnsureSuccessStatusCode throws
        /// HttpRequestException on any non-2xx reply, so nothing is decoded then.
        /// </summary>
        public async Task<IEnumerable<NewsItem>> GetEventNewsAsync(long eventId)
        {
            var endpoint = configuration.WebServiceBase + "/public/api/event/" + eventId + "/news";
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var itemsJson = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<IEnumerable<NewsItem>>(itemsJson);
        }

        /// <summary>
        /// Fetches one news item by its own id, apart from any event, and decodes it as a single
        /// NewsItem rather than a list.
        /// </summary>
        public async Task<NewsItem> GetNewsItemAsync(long newsItemId)
        {
            var endpoint = configuration.WebServiceBase + "/public/api/news/" + newsItemId;
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var itemJson = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<NewsItem>(itemJson);
        }

        /// <summary>
        /// Lists the event's videos from the streaming path, decoded as EventVideo items.
        /// </summary>
        public async Task<IEnumerable<EventVideo>> GetEventVideosAsync(long eventId)
        {
            var endpoint = configuration.WebServiceBase + "/public/api/event/" + eventId + "/streaming";
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var itemsJson = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<IEnumerable<EventVideo>>(itemsJson);
        }


        /// <summary>
        /// Lists the event's albums, using the same send and decode steps as the news call.
        /// </summary>
        public async Task<IEnumerable<Album>> GetEventGalleryAsync(long eventId)
        {
            var endpoint = configuration.WebServiceBase + "/public/api/event/" + eventId + "/gallery";
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var itemsJson = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<IEnumerable<Album>>(itemsJson);
        }

        /// <summary>
        /// Differs from GetEventGalleryAsync only in the /true suffix on the path, and decodes the
        /// same Album type.
        /// </summary>
        public async Task<IEnumerable<Album>> GetEventBlueprintAsync(long eventId)
        {
            var endpoint = configuration.WebServiceBase + "/public/api/event/" + eventId + "/gallery/true";
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var itemsJson = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<IEnumerable<Album>>(itemsJson);
        }

        /// <summary>
        /// Fetches one page of an album; for example, eventId 7, albumId 3 and page 2 append
        /// /public/api/event/7/gallery/album/3/page/2. The page number is sent as given, with no
        /// range check here.
        /// </summary>
        public async Task<AlbumImagesPage> GetAlbumDetailAsync(long eventId, long albumId, int page)
        {
            var endpoint = configuration.WebServiceBase + "/public/api/event/" + eventId + "/gallery/album/" + albumId + "/page/" + page;
            var request = new HttpRequestMessage(HttpMethod.Get, endpoint);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
            var albumJson = await response.Content.ReadAsStringAsync();
            return jsonCodec.DeserializeObject<AlbumImagesPage>(albumJson);
        }
    }
}
