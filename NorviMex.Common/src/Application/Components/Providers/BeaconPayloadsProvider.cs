/*
 * Fetches beacon data from the web service over HTTP. Each method builds a GET request against the
 * configured service base address, attaches the caller's authentication, sends it through the
 * request processor, throws on a non-success status and deserializes the JSON body with the codec.
 * The two calls differ in how authentication reaches the request: the per-event call writes a
 * token header itself, while the per-user call hands the request to the AuthenticateAsync
 * extension.
 */
namespace NorviMex.Common.Application.Components.Providers
{
    using Configuration;
    using DataAccess;
    using Models;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Utility;

    /// <summary>
    /// Provides methods for retrieving beacon payloads information.
    /// </summary>
    public class BeaconPayloadsProvider : IBeaconPayloadsProvider
    {
        /// <summary>
        /// The auth worker supplies the token for both requests, directly in the per-event call and
        /// through the AuthenticateAsync extension in the per-user call.
        /// </summary>
        private IAuthenticationWorker authWorker;
        private IConfigurationProvider configuration;
        private IHttpRequestProcessor requestProcessor;
        private IJsonCodec jsonCodec;

        /// <summary>
        /// Initializes a new instance of the <see cref="BeaconPayloadsProvider"/> class.
        /// </summary>
        /// <param name="configuration">Configuration.</param>
        /// <param name="requestProcessor">Request processor.</param>
        /// <param name="jsonCodec">Json codec.</param>
        /// <param name="authWorker">Auth worker.</param>
        public BeaconPayloadsProvider(IConfigurationProvider configuration, IHttpRequestProcessor requestProcessor, IJsonCodec jsonCodec, IAuthenticationWorker authWorker)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            if (requestProcessor == null)
                throw new ArgumentNullException("requestProcessor");

            if (jsonCodec == null)
                throw new ArgumentNullException("jsonCodec");

            if (authWorker == null)
                throw new ArgumentNullException("authWorker");

            this.configuration = configuration;
            this.requestProcessor = requestProcessor;
            this.jsonCodec = jsonCodec;
            this.authWorker = authWorker;
        }

        /// <see cref="IBeaconPayloadsProvider"/>
        public async Task<IEnumerable<BeaconNotification>> GetBeaconPayloadsForEventIdAsync(long eventId)
        {
            var authToken = await this.authWorker.GetAuthTokenAsync();

            // The event id is appended as a decimal query value, so event 42 gives a URL ending in
            // "/api/beaconpayloads?event=42". The base address is concatenated as given, with no
            // separator added or removed.
            var url = this.configuration.WebServiceBase + "/api/beaconpayloads?event=" + eventId;

            var request = new HttpRequestMessage(HttpMethod.Get, url);
            // The token is placed in a custom header by hand here rather than going through
            // AuthenticateAsync as the configuration request does.
            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);

            // Send the request.
            var response = await this.requestProcessor.SendHTTPRequestAsync(request);
            // A non-2xx status throws an HttpRequestException instead of returning an empty list,
            // so callers see the failure as an exception.
            response.EnsureSuccessStatusCode();

            // Parse the contents of the response.
            var responseContents = await response.Content.ReadAsStringAsync();
            return this.jsonCodec.DeserializeObject<IEnumerable<BeaconNotification>>(responseContents);
        }

        public async Task<IEnumerable<EventBeaconsInformation>> GetBeaconsConfigurationForCurrentUserAsync()
        {
            var endpointUrl = this.configuration.WebServiceBase + "/api/beacon/payloads";

            var request = new HttpRequestMessage(HttpMethod.Get, endpointUrl);
            // Authentication is delegated to the AuthenticateAsync extension, given the auth
            // worker, before the request is sent.
            await request.AuthenticateAsync(this.authWorker);

            var response = await this.requestProcessor.SendHTTPRequestAsync(request);
            // Throwing here matters to BeaconNotificationsComponent: its retry loop only retries
            // when this call throws, waiting 10, 20, 30 and 40 seconds across five attempts.
            response.EnsureSuccessStatusCode();

            var responseContents = await response.Content.ReadAsStringAsync();
            return this.jsonCodec.DeserializeObject<IEnumerable<EventBeaconsInformation>>(responseContents);
        }
    }
}
