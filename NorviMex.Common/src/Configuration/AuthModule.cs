/*
 * The worker binding has no scope, so Ninject builds a new AuthenticationWorker for each
 * resolution.
 */
using Ninject.Modules;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Implementations;

namespace NorviMex.Common.Configuration
{
    public class AuthModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IAuthenticationWorker>().To<AuthenticationWorker>();
        }
    }
}
