/*
 * Runs the app's data synchronization when Android's sync framework calls OnPerformSync. It blocks
 * on the injected invoker's async synchronization. A failure is counted as an I/O error in
 * SyncResult, and success is announced with the local SyncCompletedEvent broadcast. Both
 * constructors call Initialize, which injects dependencies and gets the local broadcast manager.
 */
using System;
using Android.Accounts;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Ninject;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Configuration;

namespace NorviMex.Droid.PlatformServices.Services
{
	public class SyncAdapter : AbstractThreadedSyncAdapter
	{
		public const string SyncStartedEvent = "SyncAdapter.SyncStartedEvent";
		public const string SyncCompletedEvent = "SyncAdapter.SyncCompletedEvent";

		private ICacheSynchronizationInvoker syncInvoker;
		private Context context;
		private LocalBroadcastManager broadcastManager;

		/// <summary>
		/// Mandatory ProvideDependencies method that is configured via property injection.
		/// </summary>
		[Inject]
		public void ProvideDependencies(ICacheSynchronizationInvoker syncInvoker)
		{
			if (syncInvoker == null)
				throw new ArgumentNullException("syncInvoker");
			
			this.syncInvoker = syncInvoker;
		}

		public SyncAdapter(Context context, bool autoInitialize)
			: base(context, autoInitialize)
		{
			this.context = context;
			// Both constructors use Initialize, so the adapter is usable whichever one the system
			// calls.
			Initialize();
		}

		public SyncAdapter(Context context, bool autoInitialize, bool allowParallelSyncs)
			: base(context, autoInitialize, allowParallelSyncs)
		{
			this.context = context;
			Initialize();
		}

		private void Initialize()
		{
			ServiceLocator.Inject(this);

			broadcastManager = LocalBroadcastManager.GetInstance(context);
		}

		/// <summary>
		/// Android event handler.
		/// </summary>
		/// <param name="account">Account.</param>
		/// <param name="extras">Extras.</param>
		/// <param name="authority">Authority.</param>
		/// <param name="provider">Provider.</param>
		/// <param name="syncResult">Sync result.</param>
		public override void OnPerformSync(Android.Accounts.Account account, Android.OS.Bundle extras, string authority, Android.Content.ContentProviderClient provider, Android.Content.SyncResult syncResult)
		{
			try
			{
				// Blocking is acceptable because the framework calls OnPerformSync on its own
				// background thread. Failures arrive wrapped in an AggregateException, which the
				// general catch handles.
				syncInvoker.InvokeDataSynchronizationAsync().Wait();
			}
			catch (Exception)
			{
				// An I/O error count marks the sync as a soft error, which the sync framework may
				// retry later.
				syncResult.Stats.NumIoExceptions++;
				return;
			}
			// Sent only after a sync that succeeded, because the catch returns first.
			broadcastManager.SendBroadcast(new Intent(SyncCompletedEvent));
		}
	}
}
