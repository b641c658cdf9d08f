/*
 * Starts the background sync service and returns a task that completes when the service broadcasts
 * that the cache sync has finished. The receiver is registered with the local broadcast manager
 * before the service is started, so a completion broadcast sent quickly is not missed.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Support.V4.Content;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Core.Authentication;
using NorviMex.Droid.Synchronization;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.PlatformServices
{
	class CacheSynchronizationInvoker : ICacheSynchronizationInvoker
	{
		private Context context;
		private DotNetBroadcastReceiver dataSyncReceiver;
		private LocalBroadcastManager broadcastManager;
		private AndroidAccountAuthStore authStore;

		/// <summary>
		/// Called by Ninject after construction, supplying the auth store separately from the
		/// constructor's context.
		/// </summary>
		[Ninject.Inject]
		public void ProvideDependencies(AndroidAccountAuthStore authStore)
		{
			if (authStore == null)
			{
				throw new ArgumentNullException(nameof(authStore));
			}

			this.authStore = authStore;
		}

		public CacheSynchronizationInvoker(Context context)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}

			this.context = context;
			broadcastManager = LocalBroadcastManager.GetInstance(context);
		}

		public Task InvokeDataSynchronizationAsync()
		{
			//register
			var filter = new IntentFilter("SyncRunnerService.CacheSyncCompletedEvent");
			// A new receiver is created on every call and replaces the one stored in
			// dataSyncReceiver.
			dataSyncReceiver = new DotNetBroadcastReceiver();
			broadcastManager.RegisterReceiver(dataSyncReceiver, filter);


			//start the service
			var intent = new Intent(context, typeof(SyncRunnerService));
			context.StartService(intent);

			//return the task that will complete when the intent is broadcast
			//kind of serial
			return dataSyncReceiver.WaitForBroadcastAsync();
		}
	}
}
