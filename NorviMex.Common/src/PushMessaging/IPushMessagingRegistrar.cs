using System.Threading.Tasks;
using NorviMex.Common.DataAccess;
using NorviMex.Common.PlatformServices.Models;

namespace NorviMex.Common.PushMessaging
{
	/// <summary>
	/// Registers the device with the NorviMex web service for push messages, and unregisters it using
	/// the auth token.
	/// </summary>
	public interface IPushMessagingRegistrar
    {
        /// <summary>
        /// Performs the device registration with the NorviMex web service
        /// for receiving push notifications. Operation runs in a background
        /// thread.
        /// </summary>
        /// <param name="pushMessagingId">Push messaging identifier.</param>
        /// <param name="languageCode">Language code.</param>
        /// <param name="hardwareId">Hardware identifier.</param>
        /// <param name="timezoneOffset">Timezone offset.</param>
        /// <param name="deviceOS">Device O.</param>
        /// <param name="authenticationWorker">Authentication worker.</param>
        /// <param name="requestProcessor">Request processor.</param>
        Task RegisterDeviceAsync(
            string pushMessagingId,
            string languageCode,
            string hardwareId,
            int timezoneOffset,
            DeviceOS deviceOS,
            IAuthenticationWorker authenticationWorker,
            IHttpRequestProcessor requestProcessor);

        /// <summary>
        /// Unregisters the device by removing it from current push messaging
        /// registration list.
        /// </summary>
        /// <returns>The device async.</returns>
        /// <param name="authToken">Authentication token.</param>
        Task UnregisterDeviceAsync(string authToken);
	}
}
