using System;
using System.Threading.Tasks;
using Ninject;
using NorviMex.Common.Configuration;
using NorviMex.Common.Configuration.Caching;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Fakes;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Requests;

namespace NorviMex.Common.Tests.Support
{
    /// <summary>
    /// Kernels of the library's live modules over the test platform, talking to the service that
    /// NORVIMEX_WEB_SERVICE_BASE names, with the caches migrated and the profile kept in memory.
    /// </summary>
    public static class RemoteKernel
    {
        public const string Username = "ana.lopez", Email = "ana.lopez@example.com", Password = "Visitor2024!";

        public static async Task<StandardKernel> CreateAsync(TestPlatformModule platform = null)
        {
            var kernel = TestKernel.Create(null, platform, new SQLiteCachingModule(), new UtilityModule(), new ConfigurationModule(),
                new DataProvidersModule(), new AuthModule(), new PushMessagingModule());
            kernel.Bind<IAuthenticationStore>().To<FakeAuthenticationStore>().InSingletonScope();
            return await TestKernel.StartedAsync(kernel);
        }

        public static async Task<StandardKernel> SignedInAsync(string username = Username, string password = Password)
        {
            var kernel = await CreateAsync();
            await kernel.Get<IAuthenticationWorker>().LoginAsync(username, password);
            return kernel;
        }

        /// <summary>
        /// Signs up a new visitor (username = email, password = Password), so that what a test
        /// changes on the server reaches no other test.
        /// </summary>
        public static async Task<StandardKernel> NewVisitorAsync()
        {
            var kernel = await CreateAsync();
            await kernel.Get<IAuthenticationWorker>().RegisterAsync(new NorviMexRegistrationRequest("Luis Prado", NewEmail(), Gender.Male, Password));
            return kernel;
        }

        public static string NewEmail() => "visitor-" + Guid.NewGuid().ToString("N") + "@example.com";
    }
}
