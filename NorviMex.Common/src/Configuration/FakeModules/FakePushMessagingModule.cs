/*
 * Binds push-messaging registration to FakePushMessagingRegistrar, made anew for each resolution.
 */
using NorviMex.Common.DataAccess;
using NorviMex.Common.PushMessaging;
using Ninject.Modules;

namespace NorviMex.Common.Configuration.FakeModules
{
    public class FakePushMessagingModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IPushMessagingRegistrar>().To<FakePushMessagingRegistrar>();
        }
    }
}
