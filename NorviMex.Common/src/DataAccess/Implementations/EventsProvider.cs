/*
 * Fetches event data from the web service and records a user's event subscriptions, turning each
 * call into one HTTP request sent through the shared request processor. Every method builds its
 * URL from the configured service base, attaches credentials, sends the request, throws on a
 * non-success status and decodes the JSON body with the codec. Public routes attach credentials
 * only while the authentication store reports a logged-in user, while token routes ask the
 * authentication worker for a token before each request. Subscribing and unsubscribing then hand
 * the event returned by the service to each registered listener in turn.
 */
namespace NorviMex.Common.DataAccess.Implementations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using NorviMex.Common.Caching;
    using NorviMex.Common.Configuration;
    using NorviMex.Common.DataListeners;
    using NorviMex.Common.DataModels;
    using NorviMex.Common.PlatformServices;
    using NorviMex.Common.Utility;

    /// <summary>
    /// Client for the event endpoints of the web service. Routes under /public/api work without a
    /// login and carry credentials only when a user is logged in. Routes under /api always send the
    /// X-NORVIMEX-TOKEN header from the authentication worker.
    /// </summary>
    public class EventsProvider : IEventsProvider
    {
        private IJsonCodec jsonCodec;

        private IHttpRequestProcessor requestProcessor;

        private IConfigurationProvider configurationProvider;

        private IAuthenticationStore authenticationStore;

        private IAuthenticationWorker authenticationWorker;

        private IDeviceInformationProvider deviceInfoProvider;

        private IEventsCache eventsCache;

        /// <summary>
        /// Notified after each successful subscribe or unsubscribe; the constructor rejects a null
        /// sequence and any null entry found when it is checked.
        /// </summary>
        private IEnumerable<IEventSubscriptionsChangeListener> subscriptionsListeners;

        /// <summary>
        /// Rejects any null dependency with an ArgumentNullException named after the parameter,
        /// then rejects a listener sequence containing a null entry; that check runs after the
        /// fields are set, but the throw still means no instance is returned.
        /// </summary>
        public EventsProvider(
            IHttpRequestProcessor requestProcessor,
            IConfigurationProvider configurationProvider,
            IAuthenticationStore authenticationStore,
            IAuthenticationWorker authenticationWorker,
            IDeviceInformationProvider deviceInfoProvider,
            IEventsCache eventsCache,
            IEnumerable<IEventSubscriptionsChangeListener> subscriptionsListeners,
            IJsonCodec jsonCodec)
        {
            if (requestProcessor == null)
            {
                throw new ArgumentNullException("requestProcessor");
            }

            if (configurationProvider == null)
            {
                throw new ArgumentNullException("configurationProvider");
            }

            if (jsonCodec == null)
            {
                throw new ArgumentNullException("jsonCodec");
            }

            if (subscriptionsListeners == null)
            {
                throw new ArgumentNullException("subscriptionsListeners");
            }

            if (authenticationStore == null)
            {
                throw new ArgumentNullException("authenticationStore");
            }

            if (authenticationWorker == null)
            {
                throw new ArgumentNullException("authenticationWorker");
            }

            if (deviceInfoProvider == null)
            {
                throw new ArgumentNullException("deviceInfoProvider");
            }

            if (eventsCache == null)
            {
                throw new ArgumentNullException("eventsCache");
            }

            this.jsonCodec = jsonCodec;
            this.requestProcessor = requestProcessor;
            this.configurationProvider = configurationProvider;
            this.authenticationStore = authenticationStore;
            this.authenticationWorker = authenticationWorker;
            this.subscriptionsListeners = subscriptionsListeners;
            this.deviceInfoProvider = deviceInfoProvider;
            this.eventsCache = eventsCache;

            // Any enumerates the listener sequence here once, and it is enumerated again on every
            // subscribe and unsubscribe, so a lazily built sequence is re-evaluated each time
            // rather than frozen at construction.
            if (subscriptionsListeners.Any(listener => listener == null))
            {
                throw new InvalidOperationException(
                    string.Format("Cannot create an {0} instance with null subscription listeners", "EventsProvider"));
            }
        }

        /// <summary>
        /// Reads one event from the public route, e.g. id 42 gives {base}/public/api/events/42, and
        /// works for anonymous and logged-in users alike.
        /// </summary>
        public async Task<NorviMexEvent> GetEventAsync(long eventId)
        {
            var url = string.Format("{0}/public/api/events/{1}", this.configurationProvider.WebServiceBase, eventId);
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            // Credentials are added only for a logged-in user, so an anonymous caller still gets
            // the public response without the worker being asked for a token.
            if (authenticationStore.UserIsLoggedIn)
            {
                await requestMessage.AuthenticateAsync(this.authenticationWorker);
            }

            HttpResponseMessage response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            // EnsureSuccessStatusCode throws HttpRequestException for any non-2xx status, so
            // callers get an exception instead of an attempt to decode an error body.
            response.EnsureSuccessStatusCode();

            string responseAsJson = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<NorviMexEvent>(responseAsJson);
        }

        /// <summary>
        /// Same public pattern as GetEventAsync, but the conferencessummary route is decoded into
        /// Talk items.
        /// </summary>
        public async Task<IEnumerable<Talk>> GetEventTalksAsync(long eventId)
        {
            var url = string.Format("{0}/public/api/events/{1}/conferencessummary", this.configurationProvider.WebServiceBase, eventId);
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            if (authenticationStore.UserIsLoggedIn)
            {
                await requestMessage.AuthenticateAsync(this.authenticationWorker);
            }

            HttpResponseMessage response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            response.EnsureSuccessStatusCode();

            string responseAsJson = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<Talk>>(responseAsJson);
        }

        /// <summary>
        /// Unlike GetEventTalksAsync, this uses the /api form of the same conferencessummary route,
        /// always needs a token and decodes into TalkOverview items.
        /// </summary>
        public async Task<IEnumerable<TalkOverview>> GetTalksOverviewForEventAsync(long eventId)
        {
            // The token is fetched before the URL and request are built, so if the worker throws,
            // no request is sent.
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/api/events/{0}/conferencessummary", eventId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();

            string responseAsString = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<TalkOverview>>(responseAsString);
        }

        /// <summary>
        /// Returns the events linked to the current user; the user is identified only by the token
        /// header, since no user id is placed in the URL.
        /// </summary>
        public async Task<IEnumerable<NorviMexEvent>> GetUserEventsAsync()
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + "/api/events/linked";
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();

            string responseAsString = await response.Content.ReadAsStringAsync();

            var events = jsonCodec.DeserializeObject<IEnumerable<NorviMexEvent>>(responseAsString);

            return events;
        }

        /// <summary>
        /// Links the user to the event with receivenotification=true fixed in the query, then
        /// returns the event as the service sends it back.
        /// </summary>
        public async Task<NorviMexEvent> SubscribeToEventAsync(long eventId)
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase +
                         string.Format("/api/event/{0}/user/linked?receivenotification=true", eventId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();

            string responseAsString = await response.Content.ReadAsStringAsync();
            NorviMexEvent responseEvent = jsonCodec.DeserializeObject<NorviMexEvent>(responseAsString);

            // Listeners run one after another, each awaited before the next; an exception from one
            // is dropped so the remaining listeners still run and the subscribed event is still
            // returned.
            foreach (var listener in subscriptionsListeners)
            {
                try
                {
                    await listener.OnUserSubscribedToEventAsync(responseEvent);
                }
                catch (Exception)
                {
                }
            }

            return responseEvent;
        }

        /// <summary>
        /// Uses the singular /api/event route like SubscribeToEventAsync; the response body is
        /// decoded only to pass the event to listeners, and the caller receives nothing back.
        /// </summary>
        public async Task UnsubscribeFromEventAsync(long eventId)
        {
            var authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase +
                         string.Format("/api/event/{0}/user/unlinked", eventId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();

            string responseAsString = await response.Content.ReadAsStringAsync();
            NorviMexEvent responseEvent = jsonCodec.DeserializeObject<NorviMexEvent>(responseAsString);

            // Same sequential, exception-dropping notification as in SubscribeToEventAsync, so a
            // failing listener cannot turn a completed unsubscribe into a failure.
            foreach (var listener in subscriptionsListeners)
            {
                try
                {
                    await listener.OnUserUnsubscribedFromEventAsync(responseEvent);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// No date is sent, so which events count as today is decided by the service.
        /// </summary>
        public async Task<IEnumerable<NorviMexEvent>> GetTodaysPublicEventsAsync()
        {
            var url = string.Format("{0}/public/api/mobile/events/today", this.configurationProvider.WebServiceBase);
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            if (authenticationStore.UserIsLoggedIn)
            {
                await requestMessage.AuthenticateAsync(this.authenticationWorker);
            }

            HttpResponseMessage response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            response.EnsureSuccessStatusCode();

            string responseAsJson = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<NorviMexEvent>>(responseAsJson);
        }

        /// <summary>
        /// eventsCount is inserted into the query as given, with no range check, e.g. 5 gives
        /// {base}/public/api/events/future?count=5.
        /// </summary>
        public async Task<IEnumerable<NorviMexEvent>> GetFuturePublicEventsAsync(int eventsCount)
        {
            var url = string.Format("{0}/public/api/events/future?count={1}", this.configurationProvider.WebServiceBase, eventsCount);
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            if (authenticationStore.UserIsLoggedIn)
            {
                await requestMessage.AuthenticateAsync(this.authenticationWorker);
            }

            HttpResponseMessage response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            response.EnsureSuccessStatusCode();

            string responseAsJson = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<NorviMexEvent>>(responseAsJson);
        }

        /// <summary>
        /// Mirror of GetFuturePublicEventsAsync against the past route, with the same unchecked
        /// count.
        /// </summary>
        public async Task<IEnumerable<NorviMexEvent>> GetPastPublicEventsAsync(int eventsCount)
        {
            var url = string.Format("{0}/public/api/events/past?count={1}", this.configurationProvider.WebServiceBase, eventsCount);
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            if (authenticationStore.UserIsLoggedIn)
            {
                await requestMessage.AuthenticateAsync(this.authenticationWorker);
            }

            HttpResponseMessage response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            response.EnsureSuccessStatusCode();

            string responseAsJson = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<NorviMexEvent>>(responseAsJson);
        }

        /// <summary>
        /// Featured events come from the mobile route and follow the same optional-credential
        /// pattern as the other public reads.
        /// </summary>
        public async Task<IEnumerable<NorviMexEvent>> GetFeaturedEventsAsync()
        {
            var url = string.Format("{0}/public/api/mobile/events/featured", this.configurationProvider.WebServiceBase);
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            if (authenticationStore.UserIsLoggedIn)
            {
                await requestMessage.AuthenticateAsync(this.authenticationWorker);
            }

            HttpResponseMessage response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            response.EnsureSuccessStatusCode();

            string responseAsJson = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<NorviMexEvent>>(responseAsJson);
        }

        /// <summary>
        /// Searches events by name; a null name is sent as an empty search term instead of
        /// throwing.
        /// </summary>
        public async Task<IEnumerable<NorviMexEvent>> GetEventNameAsyinc(string name)
        {
            // EscapeDataString percent-encodes the term so spaces or an ampersand cannot break the
            // query, e.g. "dev & ops" becomes dev%20%26%20ops.
            var url = string.Format("{0}/public/api/event/mobile/search?eventname={1}", this.configurationProvider.WebServiceBase, Uri.EscapeDataString(name ?? string.Empty));
            HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            if (authenticationStore.UserIsLoggedIn)
            {
                await requestMessage.AuthenticateAsync(this.authenticationWorker);
            }

            HttpResponseMessage response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            response.EnsureSuccessStatusCode();

            string responseAsJson = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<NorviMexEvent>>(responseAsJson);
        }
    }
}
