/*
 * Keeps the signed-in user's profile and auth token in one Android account, implementing
 * IAuthenticationStore on top of IAccountManagerDelegate. The account type comes from a string
 * resource. StoredAccount picks the first account of that type and throws
 * AuthenticationRequiredException when there is none, and most members go through it, so that
 * exception is how they report that no one is signed in. ReplaceStoredProfileAsync creates the
 * account on first use and registers it for periodic sync, then writes the profile as JSON user
 * data along with the token, and the getters read those same keys back. Every Task-returning
 * method except ClearStoredProfileAsync finishes before it returns.
 */
namespace NorviMex.Droid.Core.Authentication
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    using Android.Accounts;
    using Android.OS;
    using Android.Content;

    using NorviMex.Common.DataAccess;
    using NorviMex.Common.DataModels;
    using NorviMex.Common.Exceptions;
    using NorviMex.Common.Utility;
    using Droid.Core.Common;

    public class AndroidAccountAuthStore : IAuthenticationStore
    {
        private IAccountManagerDelegate accountManager;
        private IJsonCodec jsonCodec;
        private IContextDelegate context;

        public AndroidAccountAuthStore(IContextDelegate context, IAccountManagerDelegate accountManager, IJsonCodec jsonCodec)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            if (accountManager == null)
            {
                throw new ArgumentNullException("accountManager");
            }

            this.context = context;
            this.jsonCodec = jsonCodec;
            this.accountManager = accountManager;
        }

        /// <summary>
        /// True when any account of AccountType exists; unlike StoredAccount, this returns false
        /// instead of throwing when there is none.
        /// </summary>
        public bool UserIsLoggedIn
        {
            get
            {
                return this.accountManager.GetAccountsByType(AccountType).Any();
            }
        }

        /// <summary>
        /// GetStoredProfileAsync is not an async method and returns an already completed task, so
        /// Result does not wait, and an AuthenticationRequiredException from StoredAccount reaches
        /// the caller directly.
        /// </summary>
        public NorviMexProfile CachedProfile
        {
            get
            {
                return this.GetStoredProfileAsync().Result;
            }
        }

        public async Task ClearStoredProfileAsync()
        {
            // RemoveAccountExplicitly exists only from API level 22, so older devices use the
            // asynchronous RemoveAccount with callbacks posted to the main looper, and its result
            // is awaited for up to 10 seconds.
            if ((int)Build.VERSION.SdkInt < 22)
            {
                var callback = new TaskAccountManagerCallback();
                var handler = new Handler(Looper.MainLooper);
                var future = this.accountManager.RemoveAccount(this.StoredAccount, null, callback, handler);
                await future.GetResultAsync(10, Java.Util.Concurrent.TimeUnit.Seconds);
            }
            else
            {
                this.accountManager.RemoveAccountExplicitly(this.StoredAccount);
            }
        }

        public Task<string> GetAuthTokenAsync()
        {
            // Reads the cached token stored under the empty token type, which is the type
            // ReplaceStoredProfileAsync writes with. A null or empty token throws right away
            // instead of returning a faulted task.
            var authToken = this.accountManager.PeekAuthToken(this.StoredAccount, "");
            if (!String.IsNullOrEmpty(authToken))
            {
                return Task.FromResult<string>(authToken);
            }
            throw new AuthenticationRequiredException("No auth token found on the device");
        }

        public Task<NorviMexProfile> GetStoredProfileAsync()
        {
            // The profile is kept as JSON under the NorviMexProfile key, the same key
            // ReplaceStoredProfileAsync writes to.
            var profileJson = this.accountManager.GetUserData(this.StoredAccount, "NorviMexProfile");
            return Task.FromResult<NorviMexProfile>(this.jsonCodec.DeserializeObject<NorviMexProfile>(profileJson));
        }

        public Task<Boolean> HasStoredProfileAsync()
        {
            // StoredAccount throws when no account exists, and that case is turned into false.
            var result = false;
            try
            {
                result = this.StoredAccount != null;
            }
            catch (AuthenticationRequiredException)
            {
                result = false;
            }

            return Task.FromResult<Boolean>(result);
        }

        public Task<NorviMexProfile> ReplaceStoredProfileAsync(NorviMexProfile newProfile)
        {
            if (newProfile == null)
            {
                throw new ArgumentNullException("newProfile");
            }

            Account account;
            String serializedProfile;

            // An existing account is reused and keeps its name even if newProfile.Name differs; a
            // new account named after the profile is created only when none exists.
            try
            {
                account = this.StoredAccount;
            }
            catch (AuthenticationRequiredException)
            {
                account = new Account(newProfile.Name, this.AccountType);

                string authority = this.context.GetString(Resource.String.AppAuthority);
                var bundle = new Bundle();
                // SyncDelayInHours is converted to the seconds that AddPeriodicSync takes; for
                // example, 24 hours gives 86400.
                var delay = (long)TimeSpan.FromHours(this.context.Resources.GetInteger(Resource.Integer.SyncDelayInHours)).TotalSeconds;
                // Makes the account syncable for the app authority, turns on automatic sync and
                // schedules the periodic sync with an empty extras bundle, then adds the account
                // with an empty password and no user data.
                ContentResolver.SetIsSyncable(account, authority, 1);
                ContentResolver.SetSyncAutomatically(account, authority, true);
                ContentResolver.AddPeriodicSync(account, authority, bundle, delay);
                accountManager.AddAccountExplicitly(account, "", null);
            }
            serializedProfile = this.jsonCodec.SerializeObject(newProfile);

            // Profile and token are written on every call, whether the account was just created or
            // already existed.
            this.accountManager.SetUserData(account, "NorviMexProfile", serializedProfile);
            this.accountManager.SetAuthToken(account, "", newProfile.AuthToken);
       
            return Task.FromResult<NorviMexProfile>(newProfile);
        }

        public string AccountType 
        { 
            get
            {
                return this.context.GetString(Resource.String.AccountType);
            }
        }

        /// <summary>
        /// When several accounts of this type exist, the first one returned is used.
        /// </summary>
        public Account StoredAccount
        {
            get
            {
                var accounts = this.accountManager.GetAccountsByType(this.AccountType);
                if (!accounts.Any())
                {
                    throw new AuthenticationRequiredException("No NorviMex accounts found on the device");
                }

                return accounts.First();
            }
        }

        /// <summary>
        /// Account callback whose Run stores a task that waits up to 10 seconds for the future's
        /// result.
        /// </summary>
        class TaskAccountManagerCallback : Java.Lang.Object, IAccountManagerCallback
        {
            public Task AccountOperationTask { get; private set; }

            public void Run(IAccountManagerFuture future)
            {
                this.AccountOperationTask = future.GetResultAsync(10, Java.Util.Concurrent.TimeUnit.Seconds);
            }
        }
    }
}
