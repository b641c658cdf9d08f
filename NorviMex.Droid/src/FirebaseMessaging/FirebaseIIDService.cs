using System.Collections.Generic;
using Android.App;
using Firebase.Iid;
using Ninject;
using NorviMex.Common.PushMessaging;
using NorviMex.Droid.Configuration;

namespace NorviMex.Droid.FirebaseMessaging
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseIIDService : FirebaseInstanceIdService
    {
        private IEnumerable<IPushMessagingRegistrationEventsListener> registrationListeners;

        /// <summary>
        /// Mandatory ProvideDependencies method that is configured via property injection.
        /// </summary>
        [Inject]
        public void ProvideDependencies(IEnumerable<IPushMessagingRegistrationEventsListener> registrationListeners)
        {
            this.registrationListeners = registrationListeners;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            // Android creates the service itself, so its dependencies are injected here.
            ServiceLocator.Inject(this);
        }

        // Called by Firebase when the instance ID token is created or rotated.
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;

            // The registration reads the new token from the device when it sends it.
            foreach (var listener in registrationListeners)
            {
                listener.OnPushMessagingRegistration();
            }
        }
    }
}
