/*
 * Triggers a cache data synchronization whenever the user subscribes to or unsubscribes from an
 * event, without making the listener's caller wait for it.
 */
using System;
using System.Threading.Tasks;
using NorviMex.Common.DataListeners;
using NorviMex.Common.DataModels;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.Caching.Synchronization.Hooks
{
    public class CacheSyncSubscriptionsChangedHook : IEventSubscriptionsChangeListener
    {
        private readonly ICacheSynchronizationInvoker syncInvoker;

        public CacheSyncSubscriptionsChangedHook(ICacheSynchronizationInvoker syncInvoker) {
            if (syncInvoker == null) {
                throw new ArgumentNullException(nameof(syncInvoker));
            }
            this.syncInvoker = syncInvoker;
        }

        /// <summary>
        /// Because the method is async void, the synchronization runs detached and control returns
        /// to the caller at the first await. Nothing awaits this method, so any exception from the
        /// sync is caught and dropped here.
        /// </summary>
        private async void InvokeSynchronization() {
            try
            {
                await this.syncInvoker.InvokeDataSynchronizationAsync();
            } catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Returns a completed task while the synchronization started above may still be running.
        /// </summary>
        public Task OnUserSubscribedToEventAsync(NorviMexEvent vEvent) {
            InvokeSynchronization();
            return Task.FromResult(0);
        }

        public Task OnUserUnsubscribedFromEventAsync(NorviMexEvent vEvent) {
            InvokeSynchronization();
            return Task.FromResult(0);
        }
    }
}
