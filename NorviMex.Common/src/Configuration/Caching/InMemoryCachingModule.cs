/*
 * Backs the caching strategy and the contacts, persons and beacon-payload caches with in-memory
 * types. The three caches are singletons shared by every resolution, while a new strategy is made
 * each time.
 */
using Ninject.Modules;
using NorviMex.Common.Caching;
using NorviMex.Common.Caching.Memory;

namespace NorviMex.Common.Configuration.Caching
{
    public class InMemoryCachingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<ICachingStrategy>().To<InMemoryCachingStrategy>();
            Bind<IContactsCache>().To<InMemoryContactsCache>().InSingletonScope();
            Bind<IPersonsCache>().To<InMemoryPersonsCache>().InSingletonScope();
            Bind<IBeaconPayloadsCache>().To<InMemoryBeaconPayloadsCache>().InSingletonScope();
        }
    }
}
