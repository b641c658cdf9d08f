using System;
using Android.Content;

using Ninject;

using NorviMex.Common.Configuration;
using NorviMex.Common.Configuration.Caching;
using NorviMex.Common.Configuration.FakeModules;
using NorviMex.Common.Instrumentation.Segment;
using NorviMex.Droid.Configuration.Modules;

namespace NorviMex.Droid.Configuration
{
	/// <summary>
	/// Process-wide Ninject container; ConfigureKernel must run before Get or Inject, or they
	/// throw.
	/// </summary>
	public static class ServiceLocator
	{
		private static IKernel injectionKernel;

		/// <summary>
		/// Each call replaces the kernel, so instances resolved earlier stay bound to the previous
		/// one.
		/// </summary>
		public static void ConfigureKernel (Context context, bool useFakes)
		{
			if (useFakes) {
				// The fake set swaps auth, configuration, data providers, caching and push
				// messaging, while the business, utility and platform modules stay shared. The
				// last module binds fakes of what the others lack (talks, event contents,
				// exhibitors, the cache sync) and the contacts provider over the in-memory cache,
				// so nothing goes online.
				injectionKernel = new StandardKernel (
				                       new FakeAndroidAuthModule (context),
				                       new FakeConfigurationModule (),
				                       new FakeDataProvidersModule (),
				                       new BusinessLogicModule (),
				                       new UtilityModule (),
				                       new InMemoryCachingModule (),
				                       new ApplicationModule (),
				                       new AndroidPlatformServicesModule (),
									   new AndroidUtilityModule (context),
									   new SegmentInstrumentationModule (),
				                       new FakePushMessagingModule (),
				                       new FakeContentsAndSyncModule ()
				                   );
			} else {
				// Module order differs between the two branches; Ninject does not rely on order to
				// resolve bindings.
				injectionKernel = new StandardKernel (
				                       new AndroidAuthModule (context),
				                       new ConfigurationModule (),
				                       new DataProvidersModule (),
				                       new BusinessLogicModule (),
				                       new UtilityModule (),
				                       new SQLiteCachingModule (),
				                       new ApplicationModule (),
				                       new AndroidPlatformServicesModule (),
									   new SegmentInstrumentationModule (),
									   new PushMessagingModule (),
									   new AndroidUtilityModule (context),
				                       new BeaconNotificationsModule ()
				                   );
			}
		}

		public static TResolved Get<TResolved> ()
		{
			EnsureKernelIsReady ();
			return injectionKernel.Get<TResolved> ();
		}

		public static void Inject (object target)
		{
			EnsureKernelIsReady ();
			injectionKernel.Inject (target);
		}

		private static void EnsureKernelIsReady ()
		{
			if (injectionKernel == null) {
				throw new InvalidOperationException ("The injection kernel is not ready");
			}
		}
	}
}
