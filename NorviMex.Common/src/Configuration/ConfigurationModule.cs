/*
 * Supplies the live HTTP request processor as one shared singleton, plus a configuration provider
 * that keeps no state, so a new one per resolution costs nothing.
 */
using Ninject.Modules;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Implementations;

namespace NorviMex.Common.Configuration
{
    public class ConfigurationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IHttpRequestProcessor>().To<ModernHttpRequestProcessor>().InSingletonScope();
            Bind<IConfigurationProvider>().To<ConfigurationProvider>();
        }
    }

    internal class ConfigurationProvider : IConfigurationProvider
    {
        /// <summary>
        /// False here, while FakeConfigurationProvider returns true.
        /// </summary>
        public bool FakeProvidersActive
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new Uri on each read, while ProxyEnabled stays false.
        /// </summary>
        public System.Uri ProxyAddress
        {
            get
            {
                return new System.Uri("http://10.52.101.222:8888/");
            }
        }

        public bool ProxyEnabled
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The NORVIMEX_WEB_SERVICE_BASE environment variable when it is set, else the production
        /// address.
        /// </summary>
        public string WebServiceBase
        {
            get
            {
                // Read on every access. Both remote providers read the property on each call, so a
                // changed variable takes effect at their next request.
                return System.Environment.GetEnvironmentVariable("NORVIMEX_WEB_SERVICE_BASE")
                    ?? "https://api.eventcontacts.example/rest-api-0.0.1-SNAPSHOT/";
            }
        }

        public string SegmentIOWriteKey
        {
            get
            {
                return "YOUR_SEGMENT_WRITE_KEY";
            }
        }
    }
}
