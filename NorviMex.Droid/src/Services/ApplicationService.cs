/*
 * Ties the app-wide start and stop hooks to this service's lifetime. OnCreate fills dependencies
 * through the service locator and then reports starting, and OnDestroy reports stopping.
 */
using System;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using NorviMex.Droid.Configuration;
using NorviMex.Common.Application;
using Ninject;

namespace NorviMex.Droid.Services {

    [Service]
    public class ApplicationService : Service {

        private IApplicationDelegate commonApplicationDelegate;

        public override void OnCreate() {
            base.OnCreate();

            // This must come before the next call, because injection runs InjectDependencies,
            // which sets the delegate that OnApplicationStarting is called on.
            ServiceLocator.Inject(this);
            commonApplicationDelegate.OnApplicationStarting();
        }

        public override void OnDestroy() {
            base.OnDestroy();
            commonApplicationDelegate.OnApplicationStopping();
        }

        [Inject]
        public void InjectDependencies(IApplicationDelegate applicationDelegate) {

            if (applicationDelegate == null) {
                throw new ArgumentNullException("applicationDelegate");
            }

            commonApplicationDelegate = applicationDelegate;
        }

        /// <summary>
        /// Returning null means clients cannot bind to this service, so it can only be started.
        /// </summary>
        public override IBinder OnBind(Intent intent) {
            return null;
        }
    }
}
