/*
 * Registers the device for push messages by posting its token, language, hardware id, time-zone
 * offset and device type to the web service as query parameters. Each call takes the
 * authentication worker and request processor from its arguments, signs the request with the
 * worker and sends it through the processor. A non-success HTTP status surfaces as an exception to
 * the caller, while unregistration returns a completed task without any request.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Ninject;
using Newtonsoft.Json;
using NorviMex.Common.Configuration;
using NorviMex.Common.DataAccess;
using NorviMex.Common.PlatformServices.Models;

namespace NorviMex.Common.PushMessaging
{
    public class PushMessageingRegistrar : IPushMessagingRegistrar
    {
        /// <summary>
        /// Describes the same five values as a JSON object with lower-case names and checks them on
        /// construction: push id, language code and hardware id must be non-empty.
        /// </summary>
        private class RegistrationToken
        {
            [JsonProperty("pushtoken")]
            public string PushMessagingId
            {
                get;
                private set;
            }

            [JsonProperty("language")]
            public string DeviceLanguageCode
            {
                get;
                private set;
            }

            [JsonProperty("hwid")]
            public string HardwareId
            {
                get;
                private set;
            }

            [JsonProperty("timezone")]
            public long TimeZoneOffset
            {
                get;
                private set;
            }

            [JsonProperty("devicetype")]
            public int DeviceOSId
            {
                get;
                private set;
            }

            public RegistrationToken(
                string pushMessagingId,
                string deviceLanguageCode,
                string hardwareId,
                long timeZoneOffset,
                DeviceOS deviceOs
            )
            {
                if (string.IsNullOrEmpty(pushMessagingId))
                {
                    throw new ArgumentNullException("pushMessagingId");
                }
                if (string.IsNullOrEmpty(deviceLanguageCode))
                {
                    throw new ArgumentNullException("deviceLanguageCode");
                }
                if (string.IsNullOrEmpty(hardwareId))
                {
                    throw new ArgumentNullException("hardwareId");
                }

                PushMessagingId = pushMessagingId;
                DeviceLanguageCode = deviceLanguageCode;
                HardwareId = hardwareId;
                TimeZoneOffset = timeZoneOffset;
                // Same device-type mapping as RegisterDeviceAsync: Android becomes 3, iOS becomes
                // 1, and any other value throws ArgumentException.
                switch (deviceOs)
                {
                    case DeviceOS.Android:
                    DeviceOSId = 3;
                    break;
                    case DeviceOS.iOS:
                    DeviceOSId = 1;
                    break;
                    default:
                    throw new ArgumentException("Unknown DeviceOS value", "deviceOs");
                }
            }
        }

        /// <summary>
        /// Filled by Ninject when the registrar is built through the kernel; RegisterDeviceAsync
        /// replaces all three before use.
        /// </summary>
        [Inject]
        private IHttpRequestProcessor requestProcessor;
        [Inject]
        private IConfigurationProvider configurationProvider;
        [Inject]
        private IAuthenticationWorker authenticationWorker;

        public async Task RegisterDeviceAsync(
            string pushToken, 
            string languageCode, 
            string hardwareId,
            int timezoneOffset,
            DeviceOS deviceOS, 
            IAuthenticationWorker authenticationWorker, 
            IHttpRequestProcessor requestProcessor)
        {
            // A new ConfigurationProvider is made per call, and the passed worker and processor
            // replace the injected ones, so each request uses exactly what the caller supplied.
            configurationProvider = new ConfigurationProvider();
            this.authenticationWorker = authenticationWorker;
            this.requestProcessor = requestProcessor;

            var deviceType = 0;
            switch (deviceOS)
            {
                case DeviceOS.Android:
                deviceType = 3;
                break;
                case DeviceOS.iOS:
                deviceType = 1;
                break;
                default:
                throw new ArgumentException("Unknown DeviceOS value", "deviceOS");
            }

            // Each string value is URL-encoded, so a hardware id "ab 12" is sent as hwid=ab+12;
            // the offset and device type are plain integers, so an offset of -5 becomes
            // timezone=-5.
            var requestURL = configurationProvider.WebServiceBase + "/api/notification/registerdevice"
                + "?pushtoken=" + WebUtility.UrlEncode(pushToken)
                + "&language=" + WebUtility.UrlEncode(languageCode)
                + "&hwid=" + WebUtility.UrlEncode(hardwareId)
                + "&timezone=" + timezoneOffset
                + "&devicetype=" + deviceType;

            var httpMessage = new HttpRequestMessage(HttpMethod.Post, requestURL);
            // Awaited before sending so that whatever the worker adds to the message is in place
            // when it goes out.
            await httpMessage.AuthenticateAsync(authenticationWorker);
            var response = await requestProcessor.SendHTTPRequestAsync(httpMessage);
            // Throws HttpRequestException for any status outside 200-299.
            response.EnsureSuccessStatusCode();
        }

        public Task UnregisterDeviceAsync(string authToken)
        {
            // Completes at once without contacting the server.
            return Task.FromResult(0);
        }
    }
}
