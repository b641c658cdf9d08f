/*
 * Maps platform-service interfaces to their Android implementations for Ninject, covering storage,
 * notifications, beacons, geofences, files, images, caching and the authentication UI.
 */
using Ninject.Modules;

using NorviMex.Common.Application;
using NorviMex.Common.Configuration;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.PlatformServices;
using NorviMex.Droid.PushMessaging;

namespace NorviMex.Droid.Configuration.Modules
{
	internal class AndroidPlatformServicesModule : NinjectModule
	{
		public override void Load ()
		{
			// The three InSingletonScope bindings (here, beacons, geofences) give one shared
			// instance per kernel; the other bindings use Ninject's default transient scope and
			// build a new object per request.
			Bind<ISQLiteConnectionProvider> ().To<SQLiteConnectionProvider> ().InSingletonScope ();
			Bind<INotificationDisplay> ().To<Droid.PlatformServices.AndroidNotificationsDisplay> ();
			Bind<IBeaconScannerDelegate> ().To<AndroidBeaconsDelegate> ().InSingletonScope ();
			Bind<IGeofenceDelegate> ().To<AndroidGeofenceDelegate> ().InSingletonScope ();
			// IApplicationComponent has two bindings, so resolving it as a collection yields both
			// the reporting and push messaging components.
			Bind<IApplicationComponent> ().To<InsightsReportingComponent> ();
			Bind<IApplicationComponent> ().To<PushMessagingComponent> ();
			Bind<IDeviceInformationProvider> ().To<AndroidDeviceInformationProvider> ();
			Bind<IFileRepository> ().To<AndroidFileRepository> ();
			Bind<ICacheSynchronizationInvoker> ().To<CacheSynchronizationInvoker> ();
			Bind<IImagesCache> ().To<PicassoImagesCache> ();
			Bind<IAuthenticationUIDisplay> ().To<AndroidAuthenticationDisplay> ();
		}
	}
}
