/*
 * Drives the account jobs of the authentication worker and store against the replacement web
 * service, using kernels that RemoteKernel hands out either not signed in, signed in as the known
 * user, or signed in as a newly created visitor. Because of the xUnit collection, these tests do
 * not run in parallel with other tests of the same collection, which share the service and its
 * accounts. The tests check what the worker returns, what the store caches, and what the server
 * answers on a later call. The push tests wrap the live registrar and rebind it, so the worker's
 * login and sign-up hooks report through the wrapper.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Exceptions;
using NorviMex.Common.PlatformServices.Models;
using NorviMex.Common.PushMessaging;
using NorviMex.Common.Tests.Support;
using Xunit;

namespace NorviMex.Common.Tests
{
    /// <summary>
    /// Sign-in, registration, profile, password recovery, tokens and push registration against the
    /// replacement web service.
    /// </summary>
    [Collection(ServiceCollection.Name)]
    public class RemoteAccountJobsTests
    {
        [Fact]
        public async Task LoginChecksTheAccountAndStoresTheProfileWithItsToken()
        {
            var kernel = await RemoteKernel.CreateAsync();
            var worker = kernel.Get<IAuthenticationWorker>();
            var store = kernel.Get<IAuthenticationStore>();

            // A known user with the wrong password raises AuthenticationRequiredException, while
            // an unknown user raises AccountNotFoundException.
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => worker.LoginAsync(RemoteKernel.Username, "Visitor2023!"));
            await Assert.ThrowsAsync<AccountNotFoundException>(() => worker.LoginAsync("nobody", RemoteKernel.Password));
            // Neither failed attempt leaves a session in the store.
            Assert.False(store.UserIsLoggedIn);

            // Signing in works with the email here and with the username in the push test.
            var profile = await worker.LoginAsync(RemoteKernel.Email, RemoteKernel.Password);
            // The store caches the very instance that the login returned, not a copy.
            Assert.Same(profile, store.CachedProfile);
            Assert.Equal((RemoteKernel.Username, "Ana López", NorviMexRoles.Attendee | NorviMexRoles.Speaker), (profile.Username, profile.Name, profile.Roles));
            // The token has more than 50 minutes left.
            Assert.True(profile.TokenExpirationDate > DateTime.Now.AddMinutes(50));
            // The company name comes from a later profile request made with the stored token.
            Assert.Equal("Textiles del Norte", (await worker.GetCurrentUserProfileAsync()).CompanyName);
        }

        [Fact]
        public async Task LogoutEndsTheSessionOnTheServer()
        {
            var kernel = await RemoteKernel.SignedInAsync();
            var worker = kernel.Get<IAuthenticationWorker>();
            var store = kernel.Get<IAuthenticationStore>();
            // Keeps the signed-in profile, with its token, before logging out.
            var profile = store.CachedProfile;

            await worker.LogoutAsync();

            Assert.False(store.UserIsLoggedIn);
            // A copy of the old session, as another process might still hold, is refused.
            await store.ReplaceStoredProfileAsync(profile);
            // The old token now raises AuthenticationRequiredException, which shows the session
            // was ended on the server and not only in the store.
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => worker.GetCurrentUserProfileAsync());
        }

        [Fact]
        public async Task RegistrationSignsTheVisitorInAndRefusesAnEmailAlreadyUsed()
        {
            var worker = (await RemoteKernel.CreateAsync()).Get<IAuthenticationWorker>();
            var email = RemoteKernel.NewEmail();

            // Registration also signs the new visitor in, since the profile request below needs no
            // separate login.
            var profile = await worker.RegisterAsync(new NorviMexRegistrationRequest("Marta Ruiz", email, Gender.Female, "Stand2024!"));

            // The email becomes the username, and a new account has only the Attendee role.
            Assert.Equal((email, "Marta Ruiz", Gender.Female, NorviMexRoles.Attendee), (profile.Username, profile.Name, profile.Gender, profile.Roles));
            Assert.Equal(email, (await worker.GetCurrentUserProfileAsync()).Email);
            // The upper-case copy of a known email is still refused, so the server compares emails
            // without regard to case.
            await Assert.ThrowsAsync<EmailAlreadyUsedException>(() =>
                worker.RegisterAsync(new NorviMexRegistrationRequest("Ana", RemoteKernel.Email.ToUpperInvariant(), Gender.Female, "Other2024!")));
        }

        [Fact]
        public async Task AProfileUpdateIsKeptByTheServer()
        {
            var worker = (await RemoteKernel.NewVisitorAsync()).Get<IAuthenticationWorker>();
            var profile = await worker.GetCurrentUserProfileAsync();
            profile.CompanyName = "Botones del Bajío";
            profile.LandlinePhoneNumber = "+52 477 555 0201";

            // The update returns the profile as the server now holds it.
            var updated = await worker.UpdateProfileAsync(profile);

            // The token is not changed by an update.
            Assert.Equal(("Botones del Bajío", profile.AuthToken), (updated.CompanyName, updated.AuthToken));
            var reread = await worker.GetCurrentUserProfileAsync();
            // A fresh read shows both changed fields, and the name the visitor was created with is
            // still the same.
            Assert.Equal(("Luis Prado", "Botones del Bajío", "+52 477 555 0201"), (reread.Name, reread.CompanyName, reread.LandlinePhoneNumber));
        }

        [Fact]
        public async Task PasswordRecoveryIsAcceptedForAKnownEmailOnly()
        {
            var worker = (await RemoteKernel.CreateAsync()).Get<IAuthenticationWorker>();

            await worker.RecoverPasswordAsync(RemoteKernel.Email);
            // An unknown email comes back as a plain HttpRequestException and not as an account
            // exception.
            await Assert.ThrowsAsync<HttpRequestException>(() => worker.RecoverPasswordAsync("nobody@example.com"));
        }

        [Fact]
        public async Task ATokenIsKeptWhileValidAndRenewedAfterItExpires()
        {
            // While this scope is open, tokens the service issues have a short lifetime; disposing
            // the scope ends that setting for the following tests.
            using (ServiceFixture.WithTokenLifetime(2))
            {
                var kernel = await RemoteKernel.SignedInAsync();
                var worker = kernel.Get<IAuthenticationWorker>();
                var first = kernel.Get<IAuthenticationStore>().CachedProfile.AuthToken;
                // While the token is still valid, GetAuthTokenAsync returns the cached token
                // unchanged.
                Assert.Equal(first, await worker.GetAuthTokenAsync());

                await Task.Delay(TimeSpan.FromSeconds(2.5));

                // After the 2.5 s wait the stored token has expired, yet an authenticated request
                // still succeeds because a new token is obtained first.
                Assert.Equal(new long[] { 1, 2 }, (await kernel.Get<IEventsProvider>().GetUserEventsAsync()).Select(e => e.Id));
                var renewed = kernel.Get<IAuthenticationStore>().CachedProfile;
                // The renewed token replaces the old one in the stored profile and has a later
                // expiry.
                Assert.NotEqual(first, renewed.AuthToken);
                Assert.True(renewed.TokenExpirationDate > DateTime.Now);
            }
        }

        [Fact]
        public async Task LoginRegistersTheDeviceForPushMessages()
        {
            var kernel = await RemoteKernel.CreateAsync();
            var registrar = new WatchedRegistrar(kernel.Get<IPushMessagingRegistrar>());
            // Rebinding before the worker is resolved makes the login hook use the wrapper.
            kernel.Rebind<IPushMessagingRegistrar>().ToConstant(registrar);

            await kernel.Get<IAuthenticationWorker>().LoginAsync(RemoteKernel.Username, RemoteKernel.Password);

            // The login hook sends the registration in the background; a refusal would fault this.
            await registrar.Registered.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        [Fact]
        public async Task SignUpRegistersTheDeviceForPushMessages()
        {
            // As in a process where nobody has logged in yet.
            PushMessagingRegistrationController.authWorker = null;
            // Both static fields of the controller are cleared, so sign-up has no worker or
            // request processor left over from an earlier login in this process.
            PushMessagingRegistrationController.requestProcessor = null;
            var kernel = await RemoteKernel.CreateAsync();
            var registrar = new WatchedRegistrar(kernel.Get<IPushMessagingRegistrar>());
            kernel.Rebind<IPushMessagingRegistrar>().ToConstant(registrar);

            // Registration must trigger the same device registration that a login does.
            await kernel.Get<IAuthenticationWorker>().RegisterAsync(new NorviMexRegistrationRequest("Luis Prado", RemoteKernel.NewEmail(), Gender.Male, RemoteKernel.Password));

            await registrar.Registered.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// The live registrar, telling when its first registration has been answered.
        /// </summary>
        private class WatchedRegistrar : IPushMessagingRegistrar
        {
            /// <summary>
            /// The live registrar; every call is passed on to it.
            /// </summary>
            private readonly IPushMessagingRegistrar registrar;

            public WatchedRegistrar(IPushMessagingRegistrar registrar)
            {
                this.registrar = registrar;
            }

            /// <summary>
            /// Completes when the first registration succeeds, or faults when it fails.
            /// </summary>
            public TaskCompletionSource<bool> Registered { get; } = new TaskCompletionSource<bool>();

            /// <summary>
            /// The worker and request processor come from the hook and are passed through
            /// unchanged.
            /// </summary>
            public async Task RegisterDeviceAsync(string pushMessagingId, string languageCode, string hardwareId, int timezoneOffset,
                DeviceOS deviceOS, IAuthenticationWorker authenticationWorker, IHttpRequestProcessor requestProcessor)
            {
                try
                {
                    await registrar.RegisterDeviceAsync(pushMessagingId, languageCode, hardwareId, timezoneOffset, deviceOS, authenticationWorker, requestProcessor);
                    // TrySetResult lets later registrations run without throwing.
                    Registered.TrySetResult(true);
                }
                catch (Exception exception)
                {
                    // The waiting test faults with the real error instead of timing out, and the
                    // rethrow lets the caller still see the failure.
                    Registered.TrySetException(exception);
                    throw;
                }
            }

            /// <summary>
            /// Unregistering is only forwarded and does not affect Registered.
            /// </summary>
            public Task UnregisterDeviceAsync(string authToken) => registrar.UnregisterDeviceAsync(authToken);
        }
    }
}
