// Stand-in for the Android support library v4 (Xamarin.Android.Support.v4) for running on desktop .NET: support
// fragments on the shared fragment engine, FragmentActivity, loaders, LocalBroadcastManager, compat helpers, pager
// adapters and ViewPager.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AppActivity = Android.App.Activity;
using Dialog = Android.App.Dialog;

namespace Android.Support.V4.App
{
    public class FragmentActivity : AppActivity
    {
        FragmentManager supportFragmentManager;
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public FragmentManager SupportFragmentManager =>
            supportFragmentManager ?? (supportFragmentManager = new FragmentManager(Engine<FragmentManager>(() => new FragmentEngine(this))));
        LoaderManager supportLoaderManager;
        public LoaderManager SupportLoaderManager => supportLoaderManager ?? (supportLoaderManager = new LoaderManager(() => this));
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentEngine Engine;
        internal FragmentManager(FragmentEngine engine) { Engine = engine; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(Engine);
        public Fragment FindFragmentByTag(string tag) => Engine.FindByTag(tag) as Fragment;
        public Fragment FindFragmentById(int id) { Engine.ExecutePending(); return Engine.FindById(id) as Fragment; }
        public bool ExecutePendingTransactions() => Engine.ExecutePending();
        public void PopBackStack() => MainLoop.Post(() => Engine.PopBackStack());
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentEngine engine;
        readonly FragmentEngine.Tx tx = new FragmentEngine.Tx();
        bool committed;
        internal FragmentTransaction(FragmentEngine engine) { this.engine = engine; }
        FragmentTransaction Op(char kind, int container, Fragment f, string tag)
        {
            tx.Ops.Add(new FragmentEngine.Op { Kind = kind, Container = container, Fragment = f, Tag = tag });
            return this;
        }
        public FragmentTransaction Add(Fragment fragment, string tag) => Op('a', 0, fragment, tag);
        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Op('a', containerViewId, fragment, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Op('a', containerViewId, fragment, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Op('r', containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Op('r', containerViewId, fragment, tag);
        public FragmentTransaction Remove(Fragment fragment) => Op('d', 0, fragment, null);
        public FragmentTransaction Show(Fragment fragment) => Op('s', 0, fragment, null);
        public FragmentTransaction Hide(Fragment fragment) => Op('h', 0, fragment, null);
        public FragmentTransaction AddToBackStack(string name) { tx.BackStack = true; tx.Name = name; return this; }
        public int Commit()
        {
            if (committed) throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            engine.Enqueue(tx);
            // Always returns 0 here; the real Commit returns the back stack entry id after
            // AddToBackStack, and a negative number otherwise.
            return 0;
        }
        public void CommitNow() { Commit(); engine.ExecutePending(); }
    }

    public class Fragment : Java.Lang.Object, IFragmentPeer
    {
        readonly FragmentState s = new FragmentState();
        LoaderManager loaderManager;
        public Fragment() { }
        protected Fragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public FragmentActivity Activity => s.Activity as FragmentActivity;
        public Context Context => s.Activity;
        public Android.Content.Res.Resources Resources => (s.Activity ?? Android.App.Application.Context)?.Resources ?? Android.Content.Res.Resources.Instance;
        public Bundle Arguments { get; set; }
        public FragmentManager FragmentManager => s.Engine == null ? null : Activity?.SupportFragmentManager;
        public bool HasOptionsMenu { get => s.HasMenu; set { if (s.HasMenu == value) return; s.HasMenu = value; if (s.State >= 2) s.Activity?.InvalidateOptionsMenu(); } }
        public bool RetainInstance { get => s.Retain; set => s.Retain = value; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(s.Activity);
        public LoaderManager LoaderManager => loaderManager ?? (loaderManager = new LoaderManager(() => s.Activity));
        public string Tag => s.Tag;
        public int Id => s.ContainerId;
        public Android.Views.View View => s.View;
        public bool IsAdded => s.Added;
        public bool IsVisible => s.Added && !s.Hidden && s.View != null && s.State >= 3;

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public void StartActivity(Intent intent) => ActivityStack.Launch(s.Activity ?? Android.App.Application.Context, intent, -1, null);
        public void StartActivityForResult(Intent intent, int requestCode) => ActivityStack.Launch(s.Activity, intent, requestCode, this);
        /// <summary>
        /// Grants every requested permission with no prompt and reports this on a later main-loop
        /// turn; the real request asks the user and can report denials.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            MainLoop.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnLowMemory() { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        FragmentState IFragmentPeer.S => s;
        void IFragmentPeer.Attach(Context context) => OnAttach(context);
        void IFragmentPeer.Create(Bundle state) => OnCreate(state);
        Android.Views.View IFragmentPeer.CreateView(LayoutInflater inflater, ViewGroup container, Bundle state) => OnCreateView(inflater, container, state);
        void IFragmentPeer.ViewCreated(Android.Views.View view, Bundle state) => OnViewCreated(view, state);
        void IFragmentPeer.ActivityCreated(Bundle state) => OnActivityCreated(state);
        void IFragmentPeer.Start() => OnStart();
        void IFragmentPeer.Resume() => OnResume();
        void IFragmentPeer.Pause() => OnPause();
        void IFragmentPeer.Stop() => OnStop();
        void IFragmentPeer.DestroyView() => OnDestroyView();
        void IFragmentPeer.Destroy() { OnDestroy(); loaderManager?.DestroyAll(); }
        void IFragmentPeer.Detach() => OnDetach();
        Dialog IFragmentPeer.CreateDialog(Bundle state) => (this as DialogFragment)?.OnCreateDialog(state);
        void IFragmentPeer.DialogDismissed(Dialog dialog) => (this as DialogFragment)?.OnDismiss(dialog);
        void IFragmentPeer.CreateOptionsMenu(IMenu menu, MenuInflater inflater) => OnCreateOptionsMenu(menu, inflater);
        bool IFragmentPeer.OptionsItemSelected(IMenuItem item) => OnOptionsItemSelected(item);
        void IFragmentPeer.ActivityResult(int requestCode, int resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        void IFragmentPeer.PermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) => OnRequestPermissionsResult(requestCode, permissions, grantResults);
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener, IDialogInterfaceOnCancelListener
    {
        public DialogFragment() { ((IFragmentPeer)this).S.IsDialogFragment = true; }
        protected DialogFragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { ((IFragmentPeer)this).S.IsDialogFragment = true; }
        FragmentState S => ((IFragmentPeer)this).S;
        public Dialog Dialog => S.Dialog;
        public bool Cancelable { get => S.Cancelable; set { S.Cancelable = value; if (S.Dialog != null) S.Dialog.SetCancelable(value); } }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        public virtual void Dismiss() { if (S.Engine != null && S.Added) S.Engine.RemoveNow(this); }
        public virtual void OnDismiss(IDialogInterface dialog) { if (S.Added) S.Engine.RemoveNow(this); }
        public virtual void OnCancel(IDialogInterface dialog) { }
    }

    public class LoaderManager : Java.Lang.Object
    {
        readonly Func<Context> context;
        readonly Dictionary<int, Android.Support.V4.Content.Loader> loaders = new Dictionary<int, Android.Support.V4.Content.Loader>();
        internal LoaderManager(Func<Context> context) { this.context = context; }

        public Android.Support.V4.Content.Loader InitLoader(int id, Bundle args, ILoaderCallbacks callback)
        {
            if (loaders.TryGetValue(id, out var existing))
            {
                existing.Callbacks = callback;
                if (existing.HasData) { var data = existing.Data; MainLoop.Post(() => callback.OnLoadFinished(existing, data)); }
                return existing;
            }
            return Create(id, args, callback);
        }

        public Android.Support.V4.Content.Loader RestartLoader(int id, Bundle args, ILoaderCallbacks callback)
        {
            DestroyLoader(id);
            return Create(id, args, callback);
        }

        public void DestroyLoader(int id)
        {
            if (!loaders.TryGetValue(id, out var l)) return;
            loaders.Remove(id);
            l.Callbacks?.OnLoaderReset(l);
            l.Callbacks = null;
            l.Reset();
        }


        internal void DestroyAll() { foreach (var id in loaders.Keys.ToList()) DestroyLoader(id); }

        Android.Support.V4.Content.Loader Create(int id, Bundle args, ILoaderCallbacks callback)
        {
            var loader = callback.OnCreateLoader(id, args);
            if (loader == null) return null;
            loader.Id = id;
            loader.Callbacks = callback;
            loaders[id] = loader;
            loader.StartLoading();
            return loader;
        }

        public interface ILoaderCallbacks : IJavaObject
        {
            Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args);
            void OnLoaderReset(Android.Support.V4.Content.Loader loader);
            void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data);
        }
    }

    public static class ActivityCompat
    {
        /// <summary>
        /// As in Fragment.RequestPermissions, every permission comes back granted with no prompt.
        /// </summary>
        public static void RequestPermissions(AppActivity activity, string[] permissions, int requestCode) =>
            MainLoop.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityDefault = 0, PriorityHigh = 1, PriorityLow = -1;

        public class Style : Java.Lang.Object { }
        public class BigTextStyle : Style
        {
            internal string Text;
            public BigTextStyle BigText(string cs) { Text = cs; return this; }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Notification Build() => n;
            public Builder SetAutoCancel(bool autoCancel) { if (autoCancel) n.Flags |= NotificationFlags.AutoCancel; return this; }
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetDefaults(int defaults) { n.Defaults = (NotificationDefaults)defaults; return this; }
            /// <summary>
            /// Priority, small icon, sound and vibration pattern are dropped here; the real builder
            /// keeps each one on the notification.
            /// </summary>
            public Builder SetPriority(int pri) => this;
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetSound(Android.Net.Uri sound) => this;
            /// <summary>
            /// Only a BigTextStyle with text has an effect, and it overwrites the content text; the
            /// real builder keeps the style apart so that the expanded view shows the long text.
            /// </summary>
            public Builder SetStyle(Style style) { if (style is BigTextStyle b && b.Text != null) n.Text = b.Text; return this; }
            public Builder SetVibrate(long[] pattern) => this;
        }
    }

    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        NotificationManagerCompat(NotificationManager manager) { this.manager = manager; }
        readonly NotificationManager manager;
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat(NotificationManager.FromContext(context));
        public void Notify(int id, Notification notification) => manager.Notify(id, notification);
        public void Cancel(int id) => manager.Cancel(id);
    }

    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            if (!f.IsAdded) manager.BeginTransaction().Add(container.Id, f).CommitNow();
            return f;
        }
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (@object is Fragment f && f.IsAdded) manager.BeginTransaction().Remove(f).CommitNow();
        }
        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => (@object as Fragment)?.View == view;
    }
}

namespace Android.Support.V4.Content
{
    public class Loader : Java.Lang.Object
    {
        public Loader(Context context) { Context = context?.ApplicationContext ?? context; }
        public Context Context { get; }
        public int Id { get; internal set; }
        internal Android.Support.V4.App.LoaderManager.ILoaderCallbacks Callbacks;
        internal Java.Lang.Object Data;
        internal bool HasData;

        public void StartLoading() => OnStartLoading();
        public void Reset() => OnReset();
        protected virtual void OnStartLoading() { }
        protected virtual void OnReset() { }

        /// <summary>Hands the result to the callbacks' OnLoadFinished on the main thread.</summary>
        public virtual void DeliverResult(Java.Lang.Object data)
        {
            if (!MainLoop.IsMainThread) { MainLoop.Post(() => DeliverResult(data)); return; }
            Data = data;
            HasData = true;
            Callbacks?.OnLoadFinished(this, data);
        }
    }

    public sealed class LocalBroadcastManager : Java.Lang.Object
    {
        static readonly LocalBroadcastManager instance = new LocalBroadcastManager();
        readonly Broadcasts broadcasts = new Broadcasts();
        public static LocalBroadcastManager GetInstance(Context context) => instance;
        public void RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => broadcasts.Register(receiver, filter);
        public void UnregisterReceiver(BroadcastReceiver receiver) => broadcasts.Unregister(receiver);
        /// <summary>
        /// Always reports true; the real method returns true only when at least one registered
        /// receiver matched the intent.
        /// </summary>
        public bool SendBroadcast(Intent intent) { broadcasts.Send(Android.App.Application.Context, intent); return true; }
    }

    public static class ContextCompat
    {
        /// <summary>
        /// Always Granted, whatever the permission; the real check reports Denied for permissions
        /// not yet granted.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id).ToArgb();
        public static Android.Content.Res.ColorStateList GetColorStateList(Context context, int id) => Android.Content.Res.ColorStateList.ValueOf(context.Resources.GetColor(id));
        /// <summary>
        /// No image is loaded: the drawable only records the resource id, whereas the real call
        /// loads the resource and fails for an unknown id.
        /// </summary>
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => new Android.Graphics.Drawables.Drawable { ResourceId = id };
    }

    public class FileProvider : ContentProvider
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            // Builds the URI from the authority and the file name alone, and records the path in
            // ContentResolver.SharedFiles; the real method maps the path through the provider's
            // configured roots and throws IllegalArgumentException for a file outside them.
            var uri = Android.Net.Uri.Parse("content://" + authority + "/" + Uri.EscapeDataString(file.Name));
            ContentResolver.SharedFiles[uri.ToString()] = file.AbsolutePath;
            return uri;
        }
        /// <summary>
        /// These provider methods do nothing here; the real FileProvider deletes the file on
        /// Delete, reports a MIME type and answers Query with name and size, and throws
        /// UnsupportedOperationException on Insert and Update.
        /// </summary>
        public override int Delete(Android.Net.Uri uri, string selection, string[] selectionArgs) => 0;
        public override string GetType(Android.Net.Uri uri) => null;
        public override Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values) => null;
        public override bool OnCreate() => true;
        public override Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
        public override int Update(Android.Net.Uri uri, ContentValues values, string selection, string[] selectionArgs) => 0;
    }
}

namespace Android.Support.V4.Content.Res
{
    public static class ResourcesCompat
    {
        /// <summary>
        /// As in ContextCompat.GetDrawable, res and theme are ignored and only the id is recorded.
        /// </summary>
        public static Android.Graphics.Drawables.Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) =>
            new Android.Graphics.Drawables.Drawable { ResourceId = id };
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionNone = -2, PositionUnchanged = -1;
        internal event Action Changed;
        public abstract int Count { get; }
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new Java.Lang.UnsupportedOperationException("Required method instantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new Java.Lang.UnsupportedOperationException("Required method destroyItem was not overridden");
        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    /// <summary>Shows the page at CurrentItem: the adapter instantiates it into the pager, the previous page is destroyed.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        Java.Lang.Object page;
        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                ClearPage();
                if (adapter != null) adapter.Changed -= Reload;
                adapter = value;
                current = 0;
                if (adapter != null) { adapter.Changed += Reload; MainLoop.Post(Reload); }
            }
        }
        public int CurrentItem { get => current; set { if (value == current && page != null) return; ClearPage(); current = value; Reload(); PageSelected?.Invoke(this, new PageSelectedEventArgs(value)); } }
        public event EventHandler<PageSelectedEventArgs> PageSelected;
        void ClearPage() { if (page != null && adapter != null) adapter.DestroyItem(this, current, page); page = null; }
        void Reload()
        {
            if (adapter == null || adapter.Count == 0) { ClearPage(); return; }
            if (page != null && adapter.GetItemPosition(page) != PagerAdapter.PositionUnchanged) ClearPage();
            current = Math.Min(current, adapter.Count - 1);
            if (page == null) page = adapter.InstantiateItem(this, current);
        }
        public class PageSelectedEventArgs : EventArgs { public PageSelectedEventArgs(int position) { Position = position; } public int Position { get; } }
    }

    public static class MenuItemCompat
    {
        public static bool CollapseActionView(IMenuItem item) => item.CollapseActionView();
        public static Android.Views.View GetActionView(IMenuItem item) => item.ActionView;
        public static IMenuItem SetOnActionExpandListener(IMenuItem item, IOnActionExpandListener listener)
        {
            if (item is Android.Views.MenuItem m) m.ExpandListener = listener;
            return item;
        }
        public interface IOnActionExpandListener : IJavaObject
        {
            bool OnMenuItemActionCollapse(IMenuItem item);
            bool OnMenuItemActionExpand(IMenuItem item);
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>Only the namespace is imported by the code.</summary>
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
