/*
 * Wraps the Android AccountManager behind IAccountManagerDelegate so that other classes reach
 * account operations through an interface instead of the platform class. The constructor resolves
 * the AccountManager once from the given context. Each method then forwards its arguments
 * unchanged to the matching AccountManager call and returns whatever that call returns.
 */
namespace NorviMex.Droid.Core.Authentication
{
    using System;
    using System.Collections.Generic;

    using Android.Accounts;
    using Android.App;
    using Android.Content;
        
    using Android.OS;

    public class AccountManagerDelegate : IAccountManagerDelegate
    {
        private Context context;
        private AccountManager accountManager;

        /// <summary>
        /// Rejects a null context before AccountManager.Get is reached, so a missing context fails
        /// here with the parameter name instead of somewhere later.
        /// </summary>
        public AccountManagerDelegate(Context context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            this.context = context;
            this.accountManager = AccountManager.Get(context);
        }

        /// <summary>
        /// The platform call returns an Account array, which is handed back as IEnumerable so
        /// callers can apply LINQ such as Any and First.
        /// </summary>
        public IEnumerable<Account> GetAccountsByType(string type)
        {
            return this.accountManager.GetAccountsByType(type);
        }

        public string GetUserData(Account account, string key)
        {
            return this.accountManager.GetUserData(account, key);
        }

        public void SetUserData(Account account, string key, string value)
        {
            this.accountManager.SetUserData(account, key, value);
        }

        public bool RemoveAccountExplicitly(Account account)
        {
            return this.accountManager.RemoveAccountExplicitly(account);
        }

        public bool AddAccountExplicitly(Account account, string password, Bundle userData)
        {
            return this.accountManager.AddAccountExplicitly(account, password, userData);
        }

        public void SetAuthToken(Account account, string authTokenType, string authToken)
        {
            this.accountManager.SetAuthToken(account, authTokenType, authToken);
        }

        public string PeekAuthToken(Account account, string authTokenType)
        {
            return this.accountManager.PeekAuthToken(account, authTokenType);
        }

        public IAccountManagerFuture RemoveAccount(Account account, Activity activity, IAccountManagerCallback callback, Handler handler)
        {
            return this.accountManager.RemoveAccount(account, activity, callback, handler);
        }
    }
}
