/*
 * Runs a cache synchronization each time the service is started, one at a time. OnStartCommand
 * injects the sync controller and launches StartSynchronization. That method waits on a
 * single-slot semaphore, sends in-process start and completion broadcasts around the data sync,
 * and then releases the semaphore. A successful data sync is followed by a file sync that runs
 * outside the semaphore. A reference counter tracks running syncs and cancels the sync
 * notification when it drops to zero.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Util;
using NorviMex.Common.Caching;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Configuration;
using Ninject;

namespace NorviMex.Droid.Synchronization {

    [Service]
    public class SyncRunnerService : Service {

        #region Constants

        /// <summary>
        /// These are the action names of the local broadcasts sent before and after each data sync,
        /// and receivers filter on these strings.
        /// </summary>
        public const string CacheSyncStartedEvent = "SyncRunnerService.CacheSyncStartedEvent";
        public const string CacheSyncCompletedEvent = "SyncRunnerService.CacheSyncCompletedEvent";

        private const int SyncNotificationId = 213454;

        #endregion

        #region Fields

        private ICacheSyncController syncController;
        private LocalBroadcastManager broadcastManager;
        private NotificationManagerCompat notificationManager;

        /// <summary>
        /// We need to effectively serialize the sync process. We do not want the user to trigger
        /// a second sync while the first one is running. This semaphore will enforce that.
        /// </summary>
        private SemaphoreSlim syncSemaphore;

        private int syncCallCount;
        private int notificationReferences;
        
        #endregion

        [Inject]
        public void ProvideDependencies(ICacheSyncController syncController) {

            if (syncController == null) {
                throw new ArgumentNullException("syncController");
            }

            this.syncController = syncController;
        }

        public override IBinder OnBind(Intent intent) {
            return null;
        }

        /// <summary>
        /// Dependencies and managers are re-acquired on every start, but the semaphore is created
        /// only once so that all runs share the same gate.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) {

            ServiceLocator.Inject(this);

            broadcastManager = LocalBroadcastManager.GetInstance(this);
            notificationManager = NotificationManagerCompat.From(this);
            if (syncSemaphore == null) {
                syncSemaphore = new SemaphoreSlim(1);
            }

            StartSynchronization();
            // With NotSticky, Android does not recreate the service after its process is killed
            // unless a new start request arrives.
            return StartCommandResult.NotSticky;
        }

        #region Synchronization Process

        private async void StartSynchronization() {

            syncCallCount++;

            // A second start waits here until the running data sync releases the semaphore.
            await syncSemaphore.WaitAsync();
            
            var syncStartedBroadcast = new Intent(CacheSyncStartedEvent);
            broadcastManager.SendBroadcast(syncStartedBroadcast);

            bool syncCompletedWithoutErrors = false;
            // The reference is held through the file sync and is dropped only when that sync ends
            // or when the data sync fails.
            AddNotificationReference();

            try {
                await syncController.SynchronizeDataAsync();
                syncCompletedWithoutErrors = true;
            }
            catch (Exception ex) {
                syncCompletedWithoutErrors = false;
            }

            var syncCompletedBroadcast = new Intent(CacheSyncCompletedEvent);
            broadcastManager.SendBroadcast(syncCompletedBroadcast);

            // The semaphore is released before the file sync, so a queued data sync may run while
            // files are still syncing.
            syncSemaphore.Release();

            if (syncCompletedWithoutErrors) {
                SynchronizeFiles();
            }
            else {
                RemoveNotificationReference();
            }
        }

        public async void SynchronizeFiles() {

            try {
                await syncController.SynchronizeFilesAsync();
            }
            catch (Exception ex) {
                //Fail silently
            }

            RemoveNotificationReference();
        }

        #endregion

        #region Notification Handling

        private void AddNotificationReference() {
            notificationReferences++;
        }

        private void RemoveNotificationReference() {

            notificationReferences--;

            // The count is clamped at zero so an extra removal cannot leave it negative, and the
            // notification is cancelled whenever the count reaches zero.
            if (notificationReferences <= 0) {
                notificationReferences = 0;
                HideSyncNotification();
            }
        }

        private void HideSyncNotification() {
            notificationManager.Cancel(SyncNotificationId);
        }

        #endregion
    }
}
