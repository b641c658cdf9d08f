using System;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataListeners;
using NorviMex.Common.PushMessaging;
using Ninject.Modules;

namespace NorviMex.Common.Configuration
{
    /// <summary>
    /// Push messaging registration wiring.
    /// </summary>
    public class PushMessagingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IPushMessagingRegistrar>().To<PushMessageingRegistrar>();
            // The controller is a single shared instance, so registration events and auth changes
            // meet one object.
            Bind<IPushMessagingRegistrationEventsListener, IAuthStateListener>().To<PushMessagingRegistrationController>().InSingletonScope();
            // The controller is a login listener of the worker it takes, so both are made on
            // first use; Ninject would otherwise fill a Lazy with the value at once and loop.
            Bind<Lazy<IAuthenticationWorker>>().ToMethod(context => new Lazy<IAuthenticationWorker>(() => context.Kernel.Get<IAuthenticationWorker>()));
            Bind<Lazy<IAuthenticationStore>>().ToMethod(context => new Lazy<IAuthenticationStore>(() => context.Kernel.Get<IAuthenticationStore>()));
        }
    }
}
