using Ninject;
using Ninject.Modules;
using NorviMex.Common.Application;
using NorviMex.Common.Application.Components;
using NorviMex.Common.Application.Components.Providers;
using NorviMex.Common.Caching.Synchronization.Listeners;
using NorviMex.Common.DataListeners;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.Configuration
{
    /// <summary>
    /// Beacon notifications component.
    /// </summary>
    public class BeaconNotificationsModule : NinjectModule
    {
        public override void Load()
        {
            // One singleton serves all four interfaces, so geofence, beacon and auth events reach
            // the same instance.
            Bind<IApplicationComponent, IGeofenceListener, IBeaconsListener, IAuthStateListener>().To<BeaconNotificationsComponent>().InSingletonScope();
            // A separate binding with its own singleton scope, so the sync-completed listener may
            // be a second instance, not the one bound above.
            Bind<ICacheSyncCompletedListener>().To<BeaconNotificationsComponent>().InSingletonScope();
            Bind<IBeaconPayloadsProvider>().To<BeaconPayloadsProvider>();
        }
    }
}
