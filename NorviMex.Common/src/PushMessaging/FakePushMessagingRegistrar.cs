/*
 * Stands in for device registration by waiting a fixed delay and ignoring every argument, so no
 * request is sent and registration always completes.
 */
using System;
using System.Threading.Tasks;
using NorviMex.Common.DataAccess;
using NorviMex.Common.PlatformServices.Models;
using NorviMex.Common.Utility.Constants;

namespace NorviMex.Common.PushMessaging
{
    public class FakePushMessagingRegistrar : IPushMessagingRegistrar
    {
        public async Task RegisterDeviceAsync(
            string pushToken, 
            string languageCode, 
            string hardwareId,
            int timezoneOffset,
            DeviceOS deviceOs, 
            IAuthenticationWorker authenticationWorker,
            IHttpRequestProcessor requestprocessor)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public Task UnregisterDeviceAsync(string authToken)
        {
            // Unregistration is not supported here and throws as soon as it is called, before any
            // task is returned.
            throw new NotSupportedException();
        }
    }
}
