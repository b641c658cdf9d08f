using Ninject.Modules;
using NorviMex.Common.Caching;
using NorviMex.Common.Caching.SQLite;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.Synchronization;
using NorviMex.Common.Caching.Synchronization.Implementations;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Implementations;

namespace NorviMex.Common.Configuration.FakeModules
{
    /// <summary>
    /// For the fake kernel: the services that the screens and services inject and that have no
    /// fake (talks, event contents, contacts, exhibitors and the cache sync), with what they take
    /// that the fake modules don't bind.
    /// </summary>
    public class UnfakedServicesModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ITalksProvider>().To<TalksProvider>();
            Bind<IEventContentsProvider>().To<RemoteEventContentsProvider>();
            Bind<IContactsProvider>().To<ContactsProvider>();
            Bind<IExhibitorsRepository>().To<SQLiteExhibitorsRepository>();
            Bind<ICacheSyncController>().To<SQLiteSynchronizationController>();
            Bind<ISQLiteWorkProcessor>().To<SemaphoredThreadSQLiteWorkProcessor>().InSingletonScope();
            Bind<IEventsCache>().To<SQliteEventsCache>();
            Bind<IRemoteContactsProvider>().To<RemoteContactsProvider>();
            Bind<IRemoteExhibitorsProvider>().To<RemoteExhibitorsProvider>();
            Bind<IRemoteAdvertisementsProvider>().To<RemoteExhibitorsProvider>();
            Bind<ICacheSyncLog>().To<SQLiteCacheSyncLog>();
        }
    }
}
