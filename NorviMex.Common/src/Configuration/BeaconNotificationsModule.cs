using Ninject;
using Ninject.Modules;
using NorviMex.Common.Application;
using NorviMex.Common.Application.Components;
using NorviMex.Common.Application.Components.Providers;
using NorviMex.Common.Caching.Synchronization.Listeners;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Implementations;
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
            // One singleton serves all its interfaces, so geofence, beacon, auth, sync and
            // subscription events reach the same instance.
            Bind(typeof(IApplicationComponent), typeof(IGeofenceListener), typeof(IBeaconsListener), typeof(IAuthStateListener),
                typeof(ICacheSyncCompletedListener), typeof(IEventSubscriptionsChangeListener)).To<BeaconNotificationsComponent>().InSingletonScope();
            // The component only reads events; its provider tells no subscription listener, since
            // the component itself is one and would otherwise be needed to build its own provider.
            Bind<IEventsProvider>().To<EventsProvider>().WhenInjectedInto<BeaconNotificationsComponent>()
                .WithConstructorArgument("subscriptionsListeners", new IEventSubscriptionsChangeListener[0]);
            Bind<IBeaconPayloadsProvider>().To<BeaconPayloadsProvider>();
        }
    }
}
