// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Application, Activity and the
// activity back stack. StartActivity posts the launch to the main queue; the new activity runs OnCreate, OnStart
// and OnResume and the one below is paused and stopped; Finish runs the teardown and resumes the one below. An implicit
// intent that no activity of the app declares goes to another app, which the host plays.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public Application() : base((Context)null) { Init(); }
        protected Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { Init(); }
        void Init() { if (Current == null) { Current = this; MainLoop.MakeMainThread(); } }
        internal static Application Current;
        public static Context Context => Current;
        public static SynchronizationContext SynchronizationContext => MainLoop.Context;
        public virtual void OnCreate() { }
        public virtual void OnLowMemory() { }
    }

    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    public class Activity : ContextThemeWrapper
    {
        internal readonly List<Dialog> OpenDialogs = new List<Dialog>();
        internal readonly List<FragmentEngine> Engines = new List<FragmentEngine>();
        internal IMenu OptionsMenu;
        internal FrameLayout ContentRoot;
        internal int LifeState; // 0 new, 1 created, 2 started, 3 resumed, -1 destroyed
        internal Activity Caller;
        internal IFragmentPeer ResultFragment;
        internal int RequestCode = -1;
        Result resultCode = Result.Canceled;
        Intent resultData;
        FragmentManager fragmentManager;
        string title;
        Window window;

        public Activity() : base(null) { }
        protected Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Intent Intent { get; set; }
        public Application Application => Application.Current;
        public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(Engine<FragmentManager>(() => new FragmentEngine(this))));
        public bool IsDestroyed => LifeState < 0;
        public bool IsFinishing { get; private set; }
        public bool IsChangingConfigurations => false;
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public IWindowManager WindowManager => Android.Views.WindowManager.Instance;
        public Window Window => window ?? (window = new Window(this));
        public string Title { get => title; set { title = value; OnTitleChanged(value); } }
        internal virtual void OnTitleChanged(string value) { }
        public void SetTitle(int titleId) => Title = GetString(titleId);

        internal FragmentEngine Engine<T>(Func<FragmentEngine> create)
        {
            var e = Engines.FirstOrDefault(x => x.Kind == typeof(T));
            if (e == null) { e = create(); e.Kind = typeof(T); Engines.Add(e); e.MoveAll(FragmentsState); }
            return e;
        }
        internal int FragmentsState;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            foreach (var e in Engines) e.DispatchPermissionsResult(requestCode, permissions, grantResults);
        }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnLowMemory() { }
        public virtual void OnBackPressed()
        {
            foreach (var e in Engines) if (e.PopBackStack()) return;
            Finish();
        }

        public virtual void SetContentView(int layoutResID)
        {
            EnsureRoot().RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, ContentRoot, true);
        }
        public virtual void SetContentView(View view)
        {
            EnsureRoot().RemoveAllViews();
            ContentRoot.AddView(view);
        }
        FrameLayout EnsureRoot() => ContentRoot ?? (ContentRoot = new FrameLayout(this) { Id = Android.Resource.Id.Content });
        public View FindViewById(int id) => ContentRoot?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        public void SetResult([GeneratedEnum] Result resultCode) => SetResult(resultCode, null);
        public void SetResult([GeneratedEnum] Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }
        public virtual void StartActivityForResult(Intent intent, int requestCode) => ActivityStack.Launch(this, intent, requestCode, null);
        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            MainLoop.Post(() => ActivityStack.Remove(this));
        }
        public void InvalidateOptionsMenu() => MainLoop.Post(() => { if (LifeState == 3) BuildMenu(); });

        internal void DeliverResult(Activity to)
        {
            if (RequestCode < 0 || to == null || to.IsDestroyed) return;
            to.ReceiveResult(RequestCode, resultCode, resultData, ResultFragment);
        }

        /// <summary>A result for this activity, or for its fragment that asked for it.</summary>
        internal void ReceiveResult(int requestCode, Result result, Intent data, IFragmentPeer fragment)
        {
            if (fragment != null) fragment.ActivityResult(requestCode, (int)result, data);
            else OnActivityResult(requestCode, result, data);
        }

        internal void BuildMenu()
        {
            var menu = new Menu(this);
            if (OnCreateOptionsMenu(menu))
            {
                foreach (var e in Engines) e.DispatchCreateOptionsMenu(menu, MenuInflater);
                OnPrepareOptionsMenu(menu);
                OptionsMenu = menu;
            }
            else OptionsMenu = null;
        }
        internal bool DispatchOptionsItemSelected(IMenuItem item) =>
            OnOptionsItemSelected(item) || Engines.Any(e => e.DispatchOptionsItemSelected(item));

        void Move(int engineState) { FragmentsState = engineState; foreach (var e in Engines.ToList()) { e.ExecutePending(); e.MoveAll(engineState); } }
        internal void PerformCreate(Bundle state)
        {
            LifeState = 1;
            FragmentsState = 1;
            OnCreate(state);
            Move(2);
        }
        internal void PerformStart(bool restart)
        {
            if (restart) OnRestart();
            OnStart();
            LifeState = 2;
            Move(3);
        }
        internal void PerformResume()
        {
            OnResume();
            LifeState = 3;
            Move(4);
            BuildMenu();
        }
        internal void PerformPause() { Move(3); OnPause(); LifeState = 2; }
        internal void PerformStop() { Move(2); OnStop(); LifeState = 1; }
        internal void PerformDestroy()
        {
            foreach (var d in OpenDialogs.ToList()) d.Dismiss();
            Move(0);
            OnDestroy();
            LifeState = -1;
        }
    }

    /// <summary>The activities of the app, bottom first.</summary>
    internal static class ActivityStack
    {
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static Activity Top => Stack.LastOrDefault();

        internal static void Launch(Context from, Intent intent, int requestCode, IFragmentPeer resultFragment)
        {
            // A chooser is skipped and its target intent is launched directly, where Android first
            // shows the chooser to the user.
            if (intent.Action == Intent.ActionChooser && intent.GetParcelableExtra(Intent.ExtraIntent) is Intent target) intent = target;
            var type = intent.ComponentType ?? OtherApps.AppActivity(intent);
            var caller = from as Activity;
            if (type == null && intent.Action != null) { OtherApps.Hand(intent, caller, requestCode, resultFragment); return; }
            if (type == null || !typeof(Activity).IsAssignableFrom(type))
                throw new ActivityNotFoundException("No Activity found to handle " + (intent.Action ?? "intent"));
            MainLoop.Post(() => Start(type, new Intent(intent), caller, requestCode, resultFragment));
        }

        static void Start(Type type, Intent intent, Activity caller, int requestCode, IFragmentPeer resultFragment)
        {
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var i = Stack.FindLastIndex(a => a.GetType() == type);
                if (i >= 0) foreach (var a in Stack.Skip(i).Reverse().ToList()) { if (a == Top) a.PerformPause(); Stack.Remove(a); a.PerformStop(); a.PerformDestroy(); }
            }
            var previous = Top;
            if (previous != null && previous.LifeState == 3) previous.PerformPause();
            var activity = (Activity)Activator.CreateInstance(type, true);
            activity.Attach(Application.Current);
            activity.Intent = intent;
            var label = type.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().FirstOrDefault()?.Label
                ?? Application.Current?.GetType().GetCustomAttributes(typeof(ApplicationAttribute), false).Cast<ApplicationAttribute>().FirstOrDefault()?.Label;
            if (label != null) activity.Title = label.StartsWith("@") ? ResourceStore.Resolve(label) : label;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            activity.ResultFragment = resultFragment;
            Stack.Add(activity);
            // Start always passes null saved state, so OnCreate never sees restored state here,
            // unlike an activity Android recreates from its saved bundle.
            activity.PerformCreate(null);
            if (activity.IsFinishing) { Remove(activity); return; }
            activity.PerformStart(false);
            activity.PerformResume();
            if (previous != null && Stack.Contains(previous) && previous.LifeState == 2) previous.PerformStop();
        }

        internal static void Remove(Activity activity)
        {
            if (activity.LifeState < 0) return;
            bool wasTop = Top == activity;
            if (activity.LifeState == 3) activity.PerformPause();
            Stack.Remove(activity);
            if (wasTop && Top != null)
            {
                var below = Top;
                activity.DeliverResult(activity.Caller == below ? below : activity.Caller);
                if (below.LifeState == 1) below.PerformStart(true);
                if (below.LifeState == 2) below.PerformResume();
            }
            else activity.DeliverResult(activity.Caller);
            if (activity.LifeState == 2) activity.PerformStop();
            activity.PerformDestroy();
        }
    }

    /// <summary>Implicit intents. One that an activity of the app declares in an [IntentFilter] (action, the default
    /// category, data scheme) starts that activity; any other goes to another app: it is recorded, and a request for
    /// a result waits until the host answers it as that app would.</summary>
    internal static class OtherApps
    {
        internal static readonly List<Intent> Sent = new List<Intent>();
        internal static (Intent Intent, Activity Caller, int RequestCode, IFragmentPeer Fragment)? Pending;

        internal static Type AppActivity(Intent intent) => intent.Action == null ? null : ResourceStore.AppAssembly?.GetTypes()
            .FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>().Any(f => f.Matches(intent)));

        internal static void Hand(Intent intent, Activity caller, int requestCode, IFragmentPeer fragment)
        {
            intent = new Intent(intent);
            lock (Sent) Sent.Add(intent);
            if (requestCode >= 0) Pending = (intent, caller, requestCode, fragment);
        }

        internal static void Answer(Result result, Intent data)
        {
            var request = Pending ?? throw new InvalidOperationException("No other app was asked for a result");
            Pending = null;
            MainLoop.Post(() => { if (!request.Caller.IsDestroyed) request.Caller.ReceiveResult(request.RequestCode, result, data, request.Fragment); });
        }
    }

    internal static class Platform
    {
        internal static string PackageName => (ResourceStore.AppAssembly?.GetName().Name ?? "app").ToLowerInvariant();
        internal static Java.IO.File Dir(string name)
        {
            var path = Path.Combine(StandIn.DataDirectory, name);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
        /// <summary>The app's classes of kind T whose [IntentFilter] has the action, as its manifest declares them.</summary>
        internal static IEnumerable<Type> Declared<T>(string action) => action == null ? Type.EmptyTypes : (ResourceStore.AppAssembly?.GetTypes() ?? Type.EmptyTypes)
            .Where(t => typeof(T).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>().Any(f => f.Actions.Contains(action)));
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();
        internal static Java.Lang.Object SystemService(Context context, string name)
        {
            lock (services)
            {
                if (services.TryGetValue(name, out var s)) return s;
                // Only these names give a service; any other name gives null, where Android
                // returns a manager for many more.
                switch (name)
                {
                    case Context.ConnectivityService: s = new Android.Net.ConnectivityManager(); break;
                    case Context.InputMethodService: s = new Android.Views.InputMethods.InputMethodManager(); break;
                    case Context.VibratorService: s = new Vibrator(); break;
                    case Context.AudioService: s = new Android.Media.AudioManager(); break;
                    case Context.NotificationService: s = new NotificationManager(); break;
                    case Context.AccountService: s = Android.Accounts.AccountManager.Instance; break;
                }
                if (s != null) services[name] = s;
                return s;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Icon { get; set; }
        public string Label { get; set; }
        public bool LargeHeap { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { public bool Exported { get; set; } public string Name { get; set; } public string Permission { get; set; } }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }

        /// <summary>Android's test for an activity: the action, the default category and the data's scheme (none without data).</summary>
        internal bool Matches(Intent intent)
        {
            // Only the default category is tested and other categories on the intent are ignored,
            // whereas Android requires each of the intent's categories to appear in the filter.
            return Actions.Contains(intent.Action) && Categories?.Contains(Intent.CategoryDefault) == true
                && (intent.Data == null ? DataScheme == null : DataScheme == intent.Data.Scheme);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Resource { get; set; }
        public string Value { get; set; }
    }
}
