// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: the account manager (accounts, user data and auth tokens kept in memory) and the authenticator base.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Accounts
{
    public class Account : Java.Lang.Object, IParcelable
    {
        public Account(string name, string type) { Name = name; Type = type; }
        public string Name { get; set; }
        public string Type { get; set; }
        public override bool Equals(object o) => o is Account a && a.Name == Name && a.Type == Type;
        public override int GetHashCode() => (Name ?? "").GetHashCode() ^ (Type ?? "").GetHashCode();
        public override string ToString() => "Account {name=" + Name + ", type=" + Type + "}";
        public int DescribeContents() => 0;
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) { dest.WriteString(Name); dest.WriteString(Type); }
    }

    public class AccountAuthenticatorResponse : Java.Lang.Object { }

    public interface IAccountManagerCallback : IJavaObject { void Run(IAccountManagerFuture future); }

    public interface IAccountManagerFuture : IJavaObject
    {
        Task<Java.Lang.Object> GetResultAsync(long timeout, Java.Util.Concurrent.TimeUnit unit);
    }

    /// <summary>Accounts of the device, kept in memory for the process.</summary>
    public class AccountManager : Java.Lang.Object
    {
        sealed class Entry { internal string Password; internal readonly Dictionary<string, string> UserData = new Dictionary<string, string>(); internal readonly Dictionary<string, string> Tokens = new Dictionary<string, string>(); }
        sealed class Future : Java.Lang.Object, IAccountManagerFuture
        {
            internal Future(Java.Lang.Object result) { Result = result; }
            internal Java.Lang.Object Result { get; }
            public Task<Java.Lang.Object> GetResultAsync(long timeout, Java.Util.Concurrent.TimeUnit unit) => Task.FromResult(Result);
        }

        internal static readonly AccountManager Instance = new AccountManager();
        readonly Dictionary<Account, Entry> accounts = new Dictionary<Account, Entry>();

        public static AccountManager Get(Context context) => Instance;
        public Account[] GetAccountsByType(string type) { lock (accounts) return accounts.Keys.Where(a => a.Type == type).Select(a => new Account(a.Name, a.Type)).ToArray(); }
        public bool AddAccountExplicitly(Account account, string password, Bundle userdata)
        {
            lock (accounts)
            {
                var key = new Account(account.Name, account.Type);
                if (accounts.ContainsKey(key)) return false;
                var e = accounts[key] = new Entry { Password = password };
                if (userdata != null) foreach (var k in userdata.KeySet()) e.UserData[k] = userdata.GetString(k);
                return true;
            }
        }
        Entry Find(Account account) => account != null && accounts.TryGetValue(account, out var e) ? e : null;
        public string GetUserData(Account account, string key) { lock (accounts) return Find(account)?.UserData.TryGetValue(key, out var v) == true ? v : null; }
        public void SetUserData(Account account, string key, string value) { lock (accounts) { var e = Find(account); if (e != null) e.UserData[key] = value; } }
        public string PeekAuthToken(Account account, string authTokenType) { lock (accounts) return Find(account)?.Tokens.TryGetValue(authTokenType ?? "", out var v) == true ? v : null; }
        public void SetAuthToken(Account account, string authTokenType, string authToken) { lock (accounts) { var e = Find(account); if (e != null) e.Tokens[authTokenType ?? ""] = authToken; } }
        public bool RemoveAccountExplicitly(Account account) { lock (accounts) return account != null && accounts.Remove(account); }
        public IAccountManagerFuture RemoveAccount(Account account, Android.App.Activity activity, IAccountManagerCallback callback, Handler handler)
        {
            var result = new Bundle();
            result.PutBoolean("booleanResult", RemoveAccountExplicitly(account));
            var future = new Future(result);
            if (callback != null) MainLoop.Post(() => callback.Run(future));
            return future;
        }
    }

    public abstract class AbstractAccountAuthenticator : Java.Lang.Object
    {
        readonly Binder binder = new Binder();
        protected AbstractAccountAuthenticator(Context context) { }
        public IBinder IBinder => binder;
        public abstract Bundle AddAccount(AccountAuthenticatorResponse response, string accountType, string authTokenType, string[] requiredFeatures, Bundle options);
        public abstract Bundle ConfirmCredentials(AccountAuthenticatorResponse response, Account account, Bundle options);
        public abstract Bundle EditProperties(AccountAuthenticatorResponse response, string accountType);
        public abstract Bundle GetAuthToken(AccountAuthenticatorResponse response, Account account, string authTokenType, Bundle options);
        public abstract string GetAuthTokenLabel(string authTokenType);
        public abstract Bundle HasFeatures(AccountAuthenticatorResponse response, Account account, string[] features);
        public abstract Bundle UpdateCredentials(AccountAuthenticatorResponse response, Account account, string authTokenType, Bundle options);
    }
}
