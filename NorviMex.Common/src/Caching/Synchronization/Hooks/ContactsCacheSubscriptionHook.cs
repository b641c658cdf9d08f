/*
 * Keeps the contacts cache's manifests in step with event subscriptions. Subscribing generates a
 * temporal contacts manifest for the event, and unsubscribing asks the cache to remove the event's
 * manifest if it can. Both methods await the cache, so its failures reach whoever raised the
 * subscription change.
 */
using System;
using System.Threading.Tasks;
using NorviMex.Common.DataListeners;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.Caching.Synchronization.Hooks
{
    public class ContactsCacheSubscriptionHook : IEventSubscriptionsChangeListener
    {
        private readonly IContactsCache contactsCache;

        public ContactsCacheSubscriptionHook(IContactsCache contactsCache) {
            if (contactsCache == null)
            {
                throw new ArgumentNullException(nameof(contactsCache));
            }
            this.contactsCache = contactsCache;
        }

        public async Task OnUserSubscribedToEventAsync(NorviMexEvent vEvent) {
            await this.contactsCache.GenerateTemporalContactsManifestAsync(vEvent);
        }

        public async Task OnUserUnsubscribedFromEventAsync(NorviMexEvent vEvent) {
            await this.contactsCache.RemoveContactManifestIfPossibleAsync(vEvent);
        }
    }
}
