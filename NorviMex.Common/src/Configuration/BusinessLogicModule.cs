/*
 * Binds input validation to InputValidator, created anew for every resolution.
 */
using Ninject.Modules;
using NorviMex.Common.BusinessLogic;

namespace NorviMex.Common.Configuration
{
    public class BusinessLogicModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IInputValidator>().To<InputValidator>();
        }
    }
}
