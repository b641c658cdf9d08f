/*
 * Shares one JSON codec across the kernel as a singleton, while each request for a date-time zone
 * converter gets a new instance.
 */
using Ninject.Modules;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Configuration
{
    public class UtilityModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IJsonCodec>().To<NewtonsoftJsonCodec>().InSingletonScope();
            Bind<IDateTimeZoneConverter>().To<DateTimeZoneConverter>();
        }
    }
}
