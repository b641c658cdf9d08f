/*
 * Keeps the server's push registration in step with login state and with the device's push
 * registration. Each event handler first picks the server action to run, either sending the
 * current push token or removing the registration for an auth token, and stores it in
 * registrationUpdateFunc. It then starts UpdateServerRegistration, which retries that action in
 * the background with growing delays until it succeeds. Handlers return without waiting for the
 * server.
 */
using System;
using System.Threading.Tasks;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataListeners;
using NorviMex.Common.DataModels;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility.Constants;

namespace NorviMex.Common.PushMessaging
{
    public class PushMessagingRegistrationController : IAuthStateListener, IPushMessagingRegistrationEventsListener
    {
        /// <summary>
        /// Static and never set here: AuthenticationWorker sets authWorker at each login and
        /// requestProcessor when it is made. SendPushTokenToServer passes its own worker, whose
        /// Value (evaluated first) makes it, so requestProcessor is set by the time it is read.
        /// </summary>
        public static IAuthenticationWorker authWorker;
        public static IHttpRequestProcessor requestProcessor;
        private IPushMessagingRegistrar pushMessagingRegistrar;
        private IDeviceInformationProvider deviceInfoProvider;
        /// <summary>
        /// Lazy, so the worker and store are resolved only when a handler first reads Value.
        /// </summary>
        private Lazy<IAuthenticationWorker> authenticationWorker;
        private Lazy<IAuthenticationStore> authStore;
        /// <summary>
        /// The action most recently chosen by a handler; it must be set before
        /// UpdateServerRegistration runs, which copies it when it starts.
        /// </summary>
        private Func<Task> registrationUpdateFunc;

        public PushMessagingRegistrationController(
            IPushMessagingRegistrar pushMessagingRegistrar,
            IDeviceInformationProvider deviceInfoProvider,
            Lazy<IAuthenticationWorker> authenticationWorker,
            Lazy<IAuthenticationStore> authStore
        )
        {
            if (pushMessagingRegistrar == null)
            {
                throw new ArgumentNullException("pushMessagingRegistrar");
            }
            if (authStore == null)
            {
                throw new ArgumentNullException("authStore");
            }
            if (authenticationWorker == null)
            {
                throw new ArgumentNullException("authenticationWorker");
            }
            if (deviceInfoProvider == null)
            {
                throw new ArgumentNullException("deviceInfoProvider");
            }

            this.pushMessagingRegistrar = pushMessagingRegistrar;
            this.deviceInfoProvider = deviceInfoProvider;
            this.authenticationWorker = authenticationWorker;
            this.authStore = authStore;
        }

        public Task OnUserLoggedInAsync(NorviMexProfile newUser)
        {
            // Nothing is sent when the device has no push registration; otherwise the token is
            // sent in the background and the returned task is already complete.
            if (deviceInfoProvider.DeviceIsRegisteredWithPushServices)
            {
                registrationUpdateFunc = SendPushTokenToServer;
                UpdateServerRegistration();
            }

            return Task.FromResult(0);
        }

        public void OnUserLoggedOut(NorviMexProfile oldUser)
        {
            // The lambda keeps oldUser and reads its AuthToken each time the retry loop invokes
            // it.
            registrationUpdateFunc = () => {
                return RemovePushTokenFromServer(oldUser.AuthToken);
            };
            UpdateServerRegistration();
        }

        public async void OnPushMessagingDeregistration()
        {
            // Returns before fetching a token when no user is logged in.
            if (!authStore.Value.UserIsLoggedIn)
            {
                return;
            }

            // Fetched once; every retry of the removal reuses this token.
            var authToken = await authenticationWorker.Value.GetAuthTokenAsync();

            registrationUpdateFunc = () => {
                return RemovePushTokenFromServer(authToken);
            };

            UpdateServerRegistration();
        }

        public void OnPushMessagingRegistration()
        {
            if (authStore == null)
            {
                return;
            }

            registrationUpdateFunc = SendPushTokenToServer;
            UpdateServerRegistration();
        }

        private async Task SendPushTokenToServer()
        {
            // Every retry calls this method again, so the token and device data are read fresh on
            // each attempt.
            var pushToken = await deviceInfoProvider.GetCurrentPushTokenAsync();
            var languageCode = deviceInfoProvider.CurrentLocaleCode;
            var hardwareId = deviceInfoProvider.UniqueDeviceId;
            var timeOffset = deviceInfoProvider.UTCTimeZoneOffsetInHours;
            var os = deviceInfoProvider.OperatingSystem;

            await pushMessagingRegistrar.RegisterDeviceAsync(
                pushToken, 
                languageCode, 
                hardwareId,
                timeOffset,
                os,
                authenticationWorker.Value,
                requestProcessor);
        }

        private Task RemovePushTokenFromServer(string authToken)
        {
            return pushMessagingRegistrar.UnregisterDeviceAsync(authToken);
        }

        /// <summary>
        /// Async void: callers cannot await it or observe its failures, and the null check throws
        /// before the first await.
        /// </summary>
        private async void UpdateServerRegistration()
        {
            if (registrationUpdateFunc == null)
            {
                throw new InvalidOperationException(string.Format(
                    "{0} must be set to a value before calling this function", 
                    "registrationUpdateFunc"
                ));
            }

            // Copied so that a handler reassigning registrationUpdateFunc later does not redirect
            // this loop; that handler starts its own loop, and both can run at once.
            var doRequest = registrationUpdateFunc;
            var backoffInMinutes = 1D;
            while (true)
            {
                // Any kind of failure will define our period of retries to send the push token.
                try
                {
                    await doRequest();
                    break;
                }
                catch (Exception) { }

                try 
                {
                    await Task.Delay(TimeSpan.FromMinutes(backoffInMinutes));
                }
                catch (TaskCanceledException)
                {
                    break;
                }

                // Each wait is 1.2 times the last, giving 1, 1.2, 1.44 and 1.728 minutes and so
                // on, with no cap on the number of attempts.
                backoffInMinutes *= 1.2;
            }
        }
    }
}
