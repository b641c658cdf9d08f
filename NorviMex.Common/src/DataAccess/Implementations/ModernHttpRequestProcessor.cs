/*
 * Sends HTTP requests through one HttpClient per instance and adds a connectivity check, an
 * optional per-call timeout and a mapping of authorization failures to exceptions. The providers
 * in this document hand their prepared requests here and then check the returned status
 * themselves.
 */
namespace NorviMex.Common.DataAccess.Implementations
{
    using System;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    using NorviMex.Common.Exceptions;
    using NorviMex.Common.PlatformServices;

    public class ModernHttpRequestProcessor : IHttpRequestProcessor
    {
        private readonly IAuthenticationUIDisplay authDisplay = null;

        private readonly IDeviceInformationProvider deviceInfo = null;

        private readonly HttpClient httpClient = null;

        public ModernHttpRequestProcessor(Configuration.IConfigurationProvider configProvider, IAuthenticationUIDisplay authDisplay, IDeviceInformationProvider deviceInfo)
        {
            if (configProvider == null)
            {
                throw new ArgumentNullException(nameof(configProvider));
            }

            if (authDisplay == null)
            {
                throw new ArgumentNullException(nameof(authDisplay));
            }

            if (deviceInfo == null)
            {
                throw new ArgumentNullException(nameof(deviceInfo));
            }

            this.authDisplay = authDisplay;
            this.deviceInfo = deviceInfo;

            this.httpClient = new HttpClient();
        }

        public async Task<HttpResponseMessage> SendHTTPRequestAsync(HttpRequestMessage request, long? timeoutInMillis = null)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // When the device reports no connection, the call waits one second and then throws
            // NetworkUnavailableException without sending anything.
            if (!this.deviceInfo.InternetConnectionAvailable)
            {
                await Task.Delay(TimeSpan.FromSeconds(1));
                throw new NetworkUnavailableException();
            }

            HttpResponseMessage response;
            using (var timeoutSource = new CancellationTokenSource())
            {
                // A null timeout sets no cancellation timer, so only the HttpClient's own Timeout
                // bounds the request. With 25000, the token cancels after 25 seconds and SendAsync
                // throws TaskCanceledException.
                if (timeoutInMillis.HasValue)
                {
                    timeoutSource.CancelAfter(TimeSpan.FromMilliseconds(timeoutInMillis.Value));
                }

                response = await this.httpClient.SendAsync(request, timeoutSource.Token);
            }

            // Both 401 and 403 become AuthenticationRequiredException, so a caller's
            // EnsureSuccessStatusCode never sees these codes. Other failure statuses are returned
            // unchanged.
            if (response.StatusCode == System.Net.HttpStatusCode.Forbidden || response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                throw new AuthenticationRequiredException("Unauthorized");
            }

            return response;
        }
    }
}
