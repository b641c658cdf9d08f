// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Android.Content. Context starts
// activities and services of this process, delivers broadcasts to registered receivers and keeps shared
// preferences in files under StandIn.DataDirectory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AccountService = "account", AudioService = "audio", ConnectivityService = "connectivity",
            InputMethodService = "input_method", NotificationService = "notification", VibratorService = "vibrator";

        protected Context() { }
        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Java.Lang.ClassLoader ClassLoader => Java.Lang.ClassLoader.Instance;
        public virtual Context ApplicationContext => (Context)Application.Context ?? this;
        public virtual AssetManager Assets => AssetManager.Instance;
        public virtual Resources Resources => Resources.Instance;
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual string PackageName => Platform.PackageName;
        public virtual Java.IO.File CacheDir => Platform.Dir("cache");
        public virtual Java.IO.File GetDatabasePath(string name) => new Java.IO.File(Path.Combine(Platform.Dir("databases").AbsolutePath, name));
        public virtual Java.IO.File GetExternalFilesDir(string type) => Platform.Dir(type == null ? "external" : Path.Combine("external", type));
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);
        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public string GetText(int resId) => Resources.GetText(resId);
        public virtual Java.Lang.Object GetSystemService(string name) => Platform.SystemService(this, name);

        public virtual void StartActivity(Intent intent) => ActivityStack.Launch(this, intent, -1, null);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual ComponentName StartService(Intent service) => Services.Start(service);
        public virtual bool StopService(Intent name) => Services.Stop(name.ComponentType);
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => Services.Bind(service, conn);
        public virtual void UnbindService(IServiceConnection conn) => Services.Unbind(conn);
        /// <summary>
        /// Always null, as no sticky broadcasts are kept; Android returns the last sticky broadcast
        /// that the filter matches.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { Broadcasts.Global.Register(receiver, filter); return null; }
        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Broadcasts.Global.Unregister(receiver);
        public virtual void SendBroadcast(Intent intent) => Broadcasts.Global.Send(this, intent);
    }

    public class ContextWrapper : Context
    {
        Context baseContext;
        public ContextWrapper(Context @base) { baseContext = @base; }
        protected ContextWrapper(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public Context BaseContext => baseContext;
        protected virtual void AttachBaseContext(Context @base) { baseContext = @base; }
        internal void Attach(Context @base) => AttachBaseContext(@base);
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW", ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE", CategoryDefault = "android.intent.category.DEFAULT";
        internal const string ActionChooser = "android.intent.action.CHOOSER", ExtraIntent = "android.intent.extra.INTENT";
        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { ComponentType = type; Component = new ComponentName(packageContext, type); }
        public Intent(Intent o) { Action = o.Action; Data = o.Data; ComponentType = o.ComponentType; Component = o.Component; Type = o.Type; Flags = o.Flags; if (o.extras != null) extras = new Bundle(o.extras); }

        internal Type ComponentType { get; private set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ComponentName Component { get; private set; }
        public ActivityFlags Flags { get; set; }
        public string Type { get; private set; }
        public Bundle Extras => extras == null ? null : new Bundle(extras);
        internal Bundle X => extras ?? (extras = new Bundle());

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        /// <summary>
        /// Leaves Type as it is; Android's SetData also clears any type set before.
        /// </summary>
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        /// <summary>
        /// Leaves Data as it is; Android's SetType also clears any data set before.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }
        /// <summary>
        /// The title is dropped; Android puts it into the chooser intent as its title extra.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).PutExtra(ExtraIntent, target);
        /// <summary>The app's activity for an explicit intent or one its intent filters take; any other implicit intent
        /// goes to another app.</summary>
        public ComponentName ResolveActivity(PackageManager pm) =>
            ComponentType != null ? Component : OtherApps.AppActivity(this) is Type t ? new ComponentName(Platform.PackageName, t.FullName) : Action != null ? new ComponentName("another.app", Action) : null;

        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => extras == null ? defaultValue : extras.GetLong(name, defaultValue);
        public string GetStringExtra(string name) => extras?.GetString(name);
        public Java.Lang.Object GetParcelableExtra(string name) => extras?.GetParcelable(name);

        public Intent PutExtra(string name, bool value) { X.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, int value) { X.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { X.PutLong(name, value); return this; }
        public Intent PutExtra(string name, double value) { X.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, string value) { X.PutString(name, value); return this; }
        public Intent PutExtra(string name, long[] value) { X.PutLongArray(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { X.Map[name] = value; return this; }

        public int DescribeContents() => 0;
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) => dest.Write(new Intent(this));
    }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000, SingleTop = 0x20000000, ClearTask = 0x8000, NoHistory = 0x40000000 }

    [Flags] public enum Bind { None = 0, AutoCreate = 1 }
    [Flags] public enum FileCreationMode { Private = 0, Append = 0x8000 }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context context, Type type) { PackageName = Platform.PackageName; ClassName = type.FullName; }
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public string ClassName { get; }
        public string PackageName { get; }
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { actions.Add(action); }
        public bool HasAction(string action) => actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    /// <summary>Receivers registered with their filters, and those the app declares; Send posts OnReceive of each matching one
    /// to the main queue.</summary>
    internal sealed class Broadcasts
    {
        internal static readonly Broadcasts Global = new Broadcasts();
        readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();
        internal void Register(BroadcastReceiver r, IntentFilter f) { lock (receivers) receivers.Add((r, f)); }
        internal void Unregister(BroadcastReceiver r) { lock (receivers) receivers.RemoveAll(e => e.Receiver == r); }
        internal void Send(Context context, Intent intent)
        {
            List<BroadcastReceiver> targets;
            lock (receivers) targets = receivers.Where(e => e.Filter == null || e.Filter.HasAction(intent.Action)).Select(e => e.Receiver).ToList();
            foreach (var r in targets)
                MainLoop.Post(() =>
                {
                    bool still;
                    lock (receivers) still = receivers.Any(e => e.Receiver == r);
                    if (still) r.OnReceive(context.ApplicationContext ?? context, new Intent(intent));
                });
            // Receivers the app declares with an [IntentFilter] for the action: a new one for each broadcast.
            if (this == Global)
                foreach (var type in Platform.Declared<BroadcastReceiver>(intent.Action))
                    MainLoop.Post(() => ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(context.ApplicationContext ?? context, new Intent(intent)));
        }
    }

    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public interface ISharedPreferences : IJavaObject
    {
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        void Apply();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
    }

    /// <summary>Preferences of one name, kept as Android keeps them: in shared_prefs/NAME.xml under the current
    /// StandIn.DataDirectory, read on each call and written on each commit.</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> all = new Dictionary<string, SharedPreferences>();
        readonly string name;
        SharedPreferences(string name) { this.name = name; }
        internal static SharedPreferences Get(string name) { lock (all) return all.TryGetValue(name ?? "", out var p) ? p : all[name ?? ""] = new SharedPreferences(name ?? ""); }

        string FilePath => Path.Combine(StandIn.DataDirectory, "shared_prefs", name + ".xml");

        Dictionary<string, object> Load()
        {
            var map = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return map;
            foreach (var e in XDocument.Load(FilePath).Root.Elements())
            {
                var value = e.Attribute("value");
                map[(string)e.Attribute("name")] = e.Name.LocalName switch
                {
                    "boolean" => (bool)value,
                    "int" => (int)value,
                    "long" => (long)value,
                    "set" => e.Elements().Select(x => x.Value).ToList(),
                    _ => e.Value,
                };
            }
            return map;
        }

        void Save(Dictionary<string, object> map)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            new XElement("map", map.Select(kv => kv.Value is string s ? new XElement("string", new XAttribute("name", kv.Key), s)
                : kv.Value is List<string> set ? new XElement("set", new XAttribute("name", kv.Key), set.Select(x => new XElement("string", x)))
                : new XElement(kv.Value is bool ? "boolean" : kv.Value is int ? "int" : "long", new XAttribute("name", kv.Key), new XAttribute("value", kv.Value)))).Save(FilePath);
        }

        T Value<T>(string key, T def) { lock (all) return Load().TryGetValue(key, out var v) && v is T t ? t : def; }
        public bool Contains(string key) { lock (all) return Load().ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool GetBoolean(string key, bool defValue) => Value(key, defValue);
        public int GetInt(string key, int defValue) => Value(key, defValue);
        public long GetLong(string key, long defValue) => Value(key, defValue);
        public string GetString(string key, string defValue) => Value(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Value<ICollection<string>>(key, null)?.ToList() ?? defValues;

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;
            internal Editor(SharedPreferences owner) { this.owner = owner; }
            ISharedPreferencesEditor Put(string key, object value) { changes[key] = value; return this; }
            /// <summary>
            /// Writes the file at once, as Commit does; Android's Apply updates the in-memory
            /// values at once and writes to disk in the background.
            /// </summary>
            public void Apply() => Commit();
            public bool Commit()
            {
                lock (all)
                {
                    var map = owner.Load();
                    if (clear) map.Clear();
                    foreach (var kv in changes) if (kv.Value == null) map.Remove(kv.Key); else map[kv.Key] = kv.Value;
                    owner.Save(map);
                }
                changes.Clear(); clear = false;
                // Always true: a failed write throws from Save instead, where Android's Commit
                // gives false.
                return true;
            }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values?.ToList());
        }
    }

    public interface IDialogInterface : IJavaObject { void Cancel(); void Dismiss(); }
    public interface IDialogInterfaceOnClickListener : IJavaObject { void OnClick(IDialogInterface dialog, int which); }
    public interface IDialogInterfaceOnCancelListener : IJavaObject { void OnCancel(IDialogInterface dialog); }
    public interface IDialogInterfaceOnDismissListener : IJavaObject { void OnDismiss(IDialogInterface dialog); }
    public interface IDialogInterfaceOnShowListener : IJavaObject { void OnShow(IDialogInterface dialog); }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public sealed class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        public static bool MasterSyncAutomatically { get; set; } = true;
        internal static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> SharedFiles = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(PathOf(uri));
        /// <summary>Android takes no lock on a file, but .NET does where the app still holds it open (File.Create): the
        /// old file is unlinked and a new one takes its place.</summary>
        public Stream OpenOutputStream(Android.Net.Uri uri) => Create(PathOf(uri));
        internal static FileStream Create(string path) { File.Delete(path); return new FileStream(path, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite); }
        static string PathOf(Android.Net.Uri uri) => SharedFiles.TryGetValue(uri.ToString(), out var path) ? path : uri.Scheme == "file" ? uri.Path : uri.ToString();
        /// <summary>
        /// Empty, as is SetIsSyncable: no periodic sync is scheduled and syncability is not
        /// recorded; SyncAccounts is what runs a sync as if a periodic one were due.
        /// </summary>
        public static void AddPeriodicSync(Android.Accounts.Account account, string authority, Bundle extras, long pollFrequency) { }
        public static void SetIsSyncable(Android.Accounts.Account account, string authority, int syncable) { }
        /// <summary>Android's sync manager syncs an account once it is set to sync automatically (with master sync on):
        /// here once, after the main thread's current work, through the app's sync adapter service, on a worker thread.</summary>
        public static void SetSyncAutomatically(Android.Accounts.Account account, string authority, bool sync)
        {
            if (!sync || !MasterSyncAutomatically) return;
            if (SyncAdapterService != null) Application.Context.BindService(new Intent(Application.Context, SyncAdapterService), new SyncConnection(account, authority), Bind.AutoCreate);
        }

        static Type SyncAdapterService => ResourceStore.AppAssembly?.GetTypes().FirstOrDefault(t => t.GetCustomAttributes(typeof(IntentFilterAttribute), false)
            .Cast<IntentFilterAttribute>().Any(f => f.Actions.Contains("android.content.SyncAdapter")));

        /// <summary>A sync now, as when a periodic sync is due: the sync adapter service syncs each account of the type its
        /// android.content.SyncAdapter meta-data (@xml/...) names, for the authority it names.</summary>
        internal static void SyncAccounts()
        {
            var meta = SyncAdapterService?.GetCustomAttributes(typeof(MetaDataAttribute), false).Cast<MetaDataAttribute>().FirstOrDefault(m => m.Name == "android.content.SyncAdapter");
            if (meta == null) return;
            var adapter = XElement.Load(ResourceStore.FindFile("xml", meta.Resource.Substring("@xml/".Length)));
            foreach (var account in Android.Accounts.AccountManager.Get(Application.Context).GetAccountsByType((string)adapter.Attribute(ResourceStore.AndroidNs + "accountType")))
                Application.Context.BindService(new Intent(Application.Context, SyncAdapterService),
                    new SyncConnection(account, (string)adapter.Attribute(ResourceStore.AndroidNs + "contentAuthority")), Bind.AutoCreate);
        }

        sealed class SyncConnection : Java.Lang.Object, IServiceConnection
        {
            readonly Android.Accounts.Account account;
            readonly string authority;
            internal SyncConnection(Android.Accounts.Account account, string authority) { this.account = account; this.authority = authority; }
            /// <summary>
            /// The SyncResult is dropped once the sync ends; Android's sync manager reads it to
            /// decide on retries and back-off.
            /// </summary>
            public void OnServiceConnected(ComponentName name, IBinder service) => System.Threading.Tasks.Task.Run(() =>
                ((AbstractThreadedSyncAdapter.SyncBinder)service).Adapter.OnPerformSync(account, new Bundle(), authority, new ContentProviderClient(), new SyncResult()));
            public void OnServiceDisconnected(ComponentName name) { }
        }
    }

    /// <summary>
    /// Holds no values here, unlike Android's ContentValues, which is a map of keys to values.
    /// </summary>
    public class ContentValues : Java.Lang.Object { }
    public class ContentProviderClient : Java.Lang.Object { }
    public class SyncResult : Java.Lang.Object { public readonly SyncStats Stats = new SyncStats(); }
    public class SyncStats : Java.Lang.Object { public long NumIoExceptions; }

    public abstract class ContentProvider : Java.Lang.Object
    {
        public abstract int Delete(Android.Net.Uri uri, string selection, string[] selectionArgs);
        public abstract string GetType(Android.Net.Uri uri);
        public abstract Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values);
        public abstract bool OnCreate();
        public abstract Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder);
        public abstract int Update(Android.Net.Uri uri, ContentValues values, string selection, string[] selectionArgs);
    }

    public abstract class AbstractThreadedSyncAdapter : Java.Lang.Object
    {
        internal sealed class SyncBinder : Binder { internal AbstractThreadedSyncAdapter Adapter; }
        readonly SyncBinder binder;
        /// <summary>
        /// autoInitialize is ignored; on Android it makes the adapter handle initialization sync
        /// requests itself by marking the account syncable.
        /// </summary>
        protected AbstractThreadedSyncAdapter(Context context, bool autoInitialize) { Context = context; binder = new SyncBinder { Adapter = this }; }
        /// <summary>
        /// allowParallelSyncs is ignored: each sync runs on its own task (SyncConnection), so syncs
        /// of several accounts may overlap even when it is false, which Android does not allow.
        /// </summary>
        protected AbstractThreadedSyncAdapter(Context context, bool autoInitialize, bool allowParallelSyncs) : this(context, autoInitialize) { }
        public Context Context { get; }
        public IBinder SyncAdapterBinder => binder;
        public abstract void OnPerformSync(Android.Accounts.Account account, Bundle extras, string authority, ContentProviderClient provider, SyncResult syncResult);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { public bool Enabled { get; set; } public bool Exported { get; set; } public string Permission { get; set; } }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities) { Authorities = authorities; }
        public string[] Authorities { get; }
        public bool Exported { get; set; }
        public bool Syncable { get; set; }
    }
}
