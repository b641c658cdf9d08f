/*
 * Pairs a singleton fake HTTP request processor with a configuration that reports fake providers
 * active and turns the proxy off. Reading WebServiceBase throws InvalidOperationException, so a
 * live remote provider wired to this configuration is built without error but fails at its first
 * request, when it reads the address. ProxyAddress and SegmentIOWriteKey throw
 * NotSupportedException.
 */
using Ninject.Modules;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Fakes;

namespace NorviMex.Common.Configuration.FakeModules
{
    public class FakeConfigurationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IHttpRequestProcessor>().To<FakeHttpRequestProcessor>().InSingletonScope();
            Bind<IConfigurationProvider>().To<FakeConfigurationProvider>();
        }
    }

    internal class FakeConfigurationProvider : IConfigurationProvider
    {
        public bool FakeProvidersActive
        {
            get
            {
                return true;
            }
        }

        public System.Uri ProxyAddress
        {
            get
            {
                throw new System.NotSupportedException();
            }
        }

        public bool ProxyEnabled
        {
            get
            {
                return false;
            }
        }

        public string WebServiceBase
        {
            get
            {
                throw new System.InvalidOperationException("Fake providers must never contact the internet");
            }
        }

        public string SegmentIOWriteKey
        {
            get
            {
                throw new System.NotSupportedException();
            }
        }
    }
}
