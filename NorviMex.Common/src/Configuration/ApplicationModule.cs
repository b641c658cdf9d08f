/*
 * Registers the application delegate as a singleton, so every resolution in a kernel shares one
 * DefaultApplicationDelegate.
 */
using Ninject.Modules;
using NorviMex.Common.Application;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Common.Configuration
{
    public class ApplicationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IApplicationDelegate>().To<DefaultApplicationDelegate>().InSingletonScope();
        }
    }
}
