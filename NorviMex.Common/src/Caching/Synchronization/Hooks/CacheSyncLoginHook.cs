/*
 * Starts a cache data synchronization when a user logs in. It skips this when the device runs
 * Android with automatic sync enabled, and login then completes without triggering one. Logout
 * does nothing.
 */
using System;
using System.Threading.Tasks;
using NorviMex.Common.DataListeners;
using NorviMex.Common.DataModels;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.PlatformServices.Models;

namespace NorviMex.Common.Caching.Synchronization.Hooks
{
    internal class CacheSyncLoginHook : IAuthStateListener
    {
        private ICacheSynchronizationInvoker syncInvoker;
        private IDeviceInformationProvider deviceInfoProvider;

        public CacheSyncLoginHook(ICacheSynchronizationInvoker syncInvoker, IDeviceInformationProvider deviceInfoProvider) {
            if (syncInvoker == null)
            {
                throw new ArgumentNullException(nameof(syncInvoker));
            }
            if (deviceInfoProvider == null)
            {
                throw new ArgumentNullException(nameof(deviceInfoProvider));
            }

            this.syncInvoker = syncInvoker;
            this.deviceInfoProvider = deviceInfoProvider;
        }

        public Task OnUserLoggedInAsync(NorviMexProfile newUser) {
            // The flag stays false on every other operating system, so those devices always
            // synchronize at login whatever the automatic sync setting is.
            bool syncFromSettings = false;
            if (this.deviceInfoProvider.OperatingSystem == DeviceOS.Android) {
                syncFromSettings = this.deviceInfoProvider.AutomaticSyncEnabled; 
            }

            if (syncFromSettings) {
                // Returns an already completed task, so a caller awaiting the login hook continues
                // at once.
                return Task.FromResult(0);
            }
            return this.syncInvoker.InvokeDataSynchronizationAsync();
        }

        public void OnUserLoggedOut(NorviMexProfile oldUser) {}
    }
}
