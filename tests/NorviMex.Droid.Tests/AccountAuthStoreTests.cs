/*
 * Runs AndroidAccountAuthStore through one life cycle: empty, stored, replaced, read back,
 * cleared, then cleared again. The store gets context and account manager delegates over the
 * application context, plus a JSON codec over Newtonsoft, so the profile round-trips through its
 * serialized form.
 */
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using NorviMex.Common.DataModels;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Utility;
using NorviMex.Droid.Core.Authentication;
using NorviMex.Droid.Core.Common;
using Newtonsoft.Json;
using Xunit;

namespace NorviMex.Droid.Tests
{
    /// <summary>
    /// The account-backed auth store through the delegates the app's auth module binds, over the application context.
    /// </summary>
    public class AccountAuthStoreTests
    {
        /// <summary>
        /// Adapts Newtonsoft.Json, with its default settings, to IJsonCodec in both directions.
        /// </summary>
        private class JsonCodec : IJsonCodec
        {
            public string SerializeObject(object targetObject) => JsonConvert.SerializeObject(targetObject);
            public T DeserializeObject<T>(string sourceString) where T : class => JsonConvert.DeserializeObject<T>(sourceString);
        }

        [Fact]
        public async Task StoreKeepsReturnsAndClearsTheProfileAndAsksForLoginWithoutOne()
        {
            // Accounts are kept with the app's data: a folder of its own, with no account left by another run.
            StandIn.DataDirectory = Directory.CreateTempSubdirectory("norvimex-accounts").FullName;
            // Falls back to a new Application when Application.Context is null.
            var context = Application.Context ?? new Application();
            var store = new AndroidAccountAuthStore(new ContextDelegate(context), new AccountManagerDelegate(context), new JsonCodec());

            Assert.False(store.UserIsLoggedIn);
            Assert.False(await store.HasStoredProfileAsync());
            // With no stored profile, asking for a token throws AuthenticationRequiredException
            // instead of returning a value.
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => store.GetAuthTokenAsync());

            await store.ReplaceStoredProfileAsync(new NorviMexProfile { Id = 7, Name = "Ana Lopez", Username = "ana.lopez", AuthToken = "token-1" });
            // The second replace overwrites the first, so token-2 is the one read back.
            await store.ReplaceStoredProfileAsync(new NorviMexProfile { Id = 7, Name = "Ana Lopez", Username = "ana.lopez", AuthToken = "token-2" });

            Assert.True(store.UserIsLoggedIn);
            Assert.Equal("ana.lopez", (await store.GetStoredProfileAsync()).Username);
            // The account's name is the profile's display name, not its username.
            Assert.Equal("Ana Lopez", store.StoredAccount.Name);
            Assert.Equal("token-2", await store.GetAuthTokenAsync());

            await store.ClearStoredProfileAsync();

            Assert.False(store.UserIsLoggedIn);
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => store.GetAuthTokenAsync());
            // Clearing when nothing is stored throws the same exception.
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => store.ClearStoredProfileAsync());
        }
    }
}
