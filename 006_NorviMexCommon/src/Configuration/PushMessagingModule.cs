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
        }
    }
}
