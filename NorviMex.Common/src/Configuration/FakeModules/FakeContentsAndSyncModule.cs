using Ninject.Modules;
using NorviMex.Common.Caching;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Fakes;
using NorviMex.Common.DataAccess.Implementations;

namespace NorviMex.Common.Configuration.FakeModules
{
    /// <summary>
    /// For the fake kernel: what the other fake modules don't bind. Talks, event contents,
    /// exhibitors and the cache sync are fakes; contacts keep their provider, which only reads the
    /// bound contacts cache and auth store.
    /// </summary>
    public class FakeContentsAndSyncModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ITalksProvider>().To<FakeTalksProvider>();
            Bind<IEventContentsProvider>().To<FakeEventContentsProvider>();
            Bind<IContactsProvider>().To<ContactsProvider>();
            Bind<IExhibitorsRepository>().To<FakeExhibitorsRepository>();
            Bind<ICacheSyncController>().To<FakeCacheSyncController>();
        }
    }
}
