/*
 * Swaps in fake authentication. The store is a singleton, so every resolution shares one
 * FakeAuthenticationStore, while each worker request gets a new FakeAuthenticationWorker.
 */
using Ninject.Modules;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Fakes;
using NorviMex.Common.Configuration;

namespace NorviMex.Common.Configuration.FakeModules
{
    public class FakeAuthModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IAuthenticationWorker>().To<FakeAuthenticationWorker>();
            Bind<IAuthenticationStore>().To<FakeAuthenticationStore>().InSingletonScope();
        }
    }
}
