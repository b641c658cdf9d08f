/*
 * Lists the AccountManager operations that the authentication store needs, using Android's Account
 * and Bundle types. AccountManagerDelegate forwards each one to the platform, and any other
 * implementation can take its place wherever the store is constructed.
 */
namespace NorviMex.Droid.Core.Authentication
{
    using System.Collections.Generic;

    using Android.Accounts;
    using Android.App;
    
    using Android.OS;

    public interface IAccountManagerDelegate
    {
        IEnumerable<Account> GetAccountsByType(string type);

        string GetUserData(Account account, string key);

        void SetUserData(Account account, string key, string value);

        bool RemoveAccountExplicitly(Account account);

        bool AddAccountExplicitly(Account account, string password, Bundle userData);

        void SetAuthToken(Account account, string authTokenType, string authToken);

        string PeekAuthToken(Account account, string authTokenType);

        IAccountManagerFuture RemoveAccount(Account account, Activity activity, IAccountManagerCallback callback, Handler handler);
    }
}
