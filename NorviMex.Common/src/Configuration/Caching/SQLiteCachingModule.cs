/*
 * Backs the caches, the sync controller, the sync log and the login and subscription hooks with
 * SQLite types. Only the work processor and the caching strategy are singletons; everything else
 * is made anew per resolution. IEventSubscriptionsChangeListener has two bindings, so Ninject
 * hands both to a request for all listeners, and a request for a single one fails as ambiguous.
 */
using Ninject.Modules;
using NorviMex.Common.Caching;
using NorviMex.Common.Caching.SQLite;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.Synchronization.Hooks;
using NorviMex.Common.DataListeners;

namespace NorviMex.Common.Configuration.Caching
{
    public class SQLiteCachingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IContactsCache>().To<SQLiteContactsCache>();
            Bind<IPersonsCache>().To<SQLitePersonsCache>();
            Bind<IBeaconPayloadsCache>().To<SQLiteBeaconPayloadsCache>();
            Bind<IEventsCache>().To<SQliteEventsCache>();

            Bind<ISQLiteWorkProcessor>().To<SemaphoredThreadSQLiteWorkProcessor>().InSingletonScope();
            Bind<ICachingStrategy>().To<SQLiteCachingStrategy>().InSingletonScope();

            Bind<ICacheSyncController>().To<SQLiteSynchronizationController>();
            Bind<IAuthStateListener>().To<CacheSyncLoginHook>();
            Bind<IEventSubscriptionsChangeListener>().To<CacheSyncSubscriptionsChangedHook>();
            Bind<IEventSubscriptionsChangeListener>().To<ContactsCacheSubscriptionHook>();
            Bind<ICacheSyncLog>().To<SQLiteCacheSyncLog>();
        }
    }
}
