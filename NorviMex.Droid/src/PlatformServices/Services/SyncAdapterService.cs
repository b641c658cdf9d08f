using Android.App;
using Android.Content;
using Android.OS;
using Ninject;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Configuration;

namespace NorviMex.Droid.PlatformServices.Services
{
	[Service(Exported=true)]
	[IntentFilter(new []{"android.content.SyncAdapter"})]
	[MetaData("android.content.SyncAdapter", Resource = "@xml/sync_adapter")]
    public class SyncAdapterService : Service
	{
		// A single adapter is shared by all instances of the service, with the lock guarding its
		// first creation.
		private static SyncAdapter syncAdapter; // singleton instance
		private static object syncLockObject = new object();  // better to use Object than a Boolean

		public override void OnCreate()
		{
			base.OnCreate();

			lock (SyncAdapterService.syncLockObject)
			{
				// Instantiate the SyncAdapter object as necessary.
				if (syncAdapter == null)
				{
					syncAdapter = new SyncAdapter(this.ApplicationContext, true);
				}
			}
		}

		/// <summary>
		/// Gets the object that allows the system to call the sync adapter.
		/// </summary>
		/// <returns>
		/// An object that allows the system to call the sync adapter.
		/// </returns>
		/// <param name='intent'>
		/// The value passed to the <see cref="Android.Content.Context.BindService(Android.Content.Intent, Android.Content.IServiceConnection, Android.Content.Bind)"/>
		/// caller.
		/// </param>
		public override IBinder OnBind(Intent intent)
		{
			// Android binds to the adapter's binder to start syncs.
			return syncAdapter.SyncAdapterBinder;
		}
	}
}
