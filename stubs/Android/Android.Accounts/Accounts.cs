// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: the account manager (accounts, user data and auth tokens kept in accounts.xml under StandIn.DataDirectory) and the authenticator base.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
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

    /// <summary>Accounts of the device, kept in accounts.xml under the current StandIn.DataDirectory: read on each call,
    /// written on each change.</summary>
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
        readonly object gate = new object();

        static string FilePath => Path.Combine(StandIn.DataDirectory, "accounts.xml");

        static Dictionary<Account, Entry> Load()
        {
            var accounts = new Dictionary<Account, Entry>();
            if (!File.Exists(FilePath)) return accounts;
            foreach (var a in XDocument.Load(FilePath).Root.Elements("account"))
            {
                var e = accounts[new Account((string)a.Attribute("name"), (string)a.Attribute("type"))] = new Entry { Password = (string)a.Attribute("password") };
                foreach (var d in a.Elements("data")) e.UserData[(string)d.Attribute("key")] = d.Value;
                foreach (var t in a.Elements("token")) e.Tokens[(string)t.Attribute("type")] = t.Value;
            }
            return accounts;
        }

        static void Save(Dictionary<Account, Entry> accounts)
        {
            Directory.CreateDirectory(StandIn.DataDirectory);
            new XElement("accounts", accounts.Select(kv => new XElement("account", new XAttribute("name", kv.Key.Name), new XAttribute("type", kv.Key.Type),
                kv.Value.Password == null ? null : new XAttribute("password", kv.Value.Password),
                kv.Value.UserData.Where(d => d.Value != null).Select(d => new XElement("data", new XAttribute("key", d.Key), d.Value)),
                kv.Value.Tokens.Where(t => t.Value != null).Select(t => new XElement("token", new XAttribute("type", t.Key), t.Value))))).Save(FilePath);
        }

        /// <summary>Runs a change on the stored accounts and stores them again.</summary>
        T Change<T>(Func<Dictionary<Account, Entry>, T> change)
        {
            lock (gate)
            {
                var accounts = Load();
                var result = change(accounts);
                Save(accounts);
                return result;
            }
        }

        public static AccountManager Get(Context context) => Instance;
        public Account[] GetAccountsByType(string type) { lock (gate) return Load().Keys.Where(a => a.Type == type).ToArray(); }
        public bool AddAccountExplicitly(Account account, string password, Bundle userdata) => Change(accounts =>
        {
            var key = new Account(account.Name, account.Type);
            if (accounts.ContainsKey(key)) return false;
            var e = accounts[key] = new Entry { Password = password };
            if (userdata != null) foreach (var k in userdata.KeySet()) e.UserData[k] = userdata.GetString(k);
            return true;
        });
        static Entry Find(Dictionary<Account, Entry> accounts, Account account) => account != null && accounts.TryGetValue(account, out var e) ? e : null;
        /// <summary>
        /// A null account gives null here and in PeekAuthToken, and PeekAuthToken and SetAuthToken
        /// keep a null token type under the empty key, whereas Android throws
        /// IllegalArgumentException for a null account or token type.
        /// </summary>
        public string GetUserData(Account account, string key) { lock (gate) return Find(Load(), account)?.UserData.TryGetValue(key, out var v) == true ? v : null; }
        public void SetUserData(Account account, string key, string value) => Change(accounts => { var e = Find(accounts, account); if (e != null) e.UserData[key] = value; return 0; });
        public string PeekAuthToken(Account account, string authTokenType) { lock (gate) return Find(Load(), account)?.Tokens.TryGetValue(authTokenType ?? "", out var v) == true ? v : null; }
        public void SetAuthToken(Account account, string authTokenType, string authToken) => Change(accounts => { var e = Find(accounts, account); if (e != null) e.Tokens[authTokenType ?? ""] = authToken; return 0; });
        public bool RemoveAccountExplicitly(Account account) => Change(accounts => account != null && accounts.Remove(account));
        /// <summary>
        /// Removes the account at once, ignoring activity and handler, and no authenticator is
        /// asked whether removal is allowed; the callback always goes to the main queue, whereas
        /// Android removes asynchronously through the authenticator and calls back on the given
        /// handler.
        /// </summary>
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
        /// <summary>
        /// A bare Binder: nothing routes account manager calls to the abstract methods below, as
        /// Android's binder for an authenticator does.
        /// </summary>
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
