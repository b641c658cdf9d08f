/*
 * Fetches the notifications for one event from the web service with an authenticated GET and
 * deserializes the JSON body into EventNotification items.
 */
using System;
using System.Collections.Generic;
using NorviMex.Common.Utility;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Notifications;
using System.Net.Http;
using NorviMex.Common.Configuration;

using System.Threading.Tasks;

namespace NorviMex.Common.DataAccess.Implementations
{
    public class NotificationsProvider : INotificationsProvider
    {
        private IHttpRequestProcessor requestProcessor;
        private IAuthenticationWorker authenticationWorker;

        private IConfigurationProvider configuration;
        private IJsonCodec jsonCodec;

        /// <summary>
        /// A null for any of the four dependencies throws ArgumentNullException;
        /// authenticationWorker is checked at assignment, after the others.
        /// </summary>
        public NotificationsProvider(
              IHttpRequestProcessor requestProcessor
            , IConfigurationProvider configuration
            , IAuthenticationWorker authenticationWorker
            , IJsonCodec jsonCodec)
        {
            if (requestProcessor == null)
            {
                throw new ArgumentNullException(nameof(requestProcessor));
            }

            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            if (jsonCodec == null)
            {
                throw new ArgumentNullException(nameof(jsonCodec));
            }

            this.requestProcessor   = requestProcessor;
            this.configuration      = configuration;
            this.authenticationWorker = authenticationWorker ?? throw new ArgumentNullException(nameof(authenticationWorker));
            this.jsonCodec          = jsonCodec;
        }

        public async Task<IEnumerable<EventNotification>> GetNotificationsForEventAsync(long eventId)
        {
            // The event id is placed in the path, so event 42 requests WebServiceBase followed by
            // /api/user/notification/event/42.
            var url = this.configuration.WebServiceBase + string.Format("/api/user/notification/event/{0}", eventId);

            var request = new HttpRequestMessage(HttpMethod.Get, url);
            await request.AuthenticateAsync(this.authenticationWorker);

            // No timeout is passed, so the processor's null default applies. Network,
            // authentication and status failures all reach the caller, and nothing here falls back
            // to an empty list.
            var response = await this.requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();

            var responseBody = await response.Content.ReadAsStringAsync();

            // The result is whatever the codec produces for the body, with no further checks.
            return this.jsonCodec.DeserializeObject<IEnumerable<EventNotification>>(responseBody);
        }
    }
}
