/*
 * Binds five provider interfaces to fakes, each made anew per resolution. The exception is the
 * persons provider, a singleton whose one instance every resolution shares. The other interfaces
 * of DataProvidersModule get no binding here.
 */
using Ninject.Modules;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Fakes;

namespace NorviMex.Common.Configuration.FakeModules
{
    public class FakeDataProvidersModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IEventsProvider>().To<FakeEventsProvider>();
            Bind<IPersonsProvider>().To<FakePersonsProvider>().InSingletonScope();
            Bind<IFileProvider>().To<FakeFileProvider>();
            Bind<IQuestionsProvider>().To<FakeQuestionsProvider>();
            Bind<INotificationsProvider>().To<FakeNotificationsProvider>();
        }
    }
}
