// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: dialogs, services, notifications.
// A shown dialog is the open dialog of its activity; an alert dialog builds a plain view tree (title, message,
// custom view, items, buttons) whose buttons run their handlers. Services run in this process.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        IDialogInterfaceOnDismissListener dismissListener;
        IDialogInterfaceOnCancelListener cancelListener;
        internal View ContentView;
        internal bool Cancelable = true;
        internal event Action<Dialog> Dismissed;
        Activity owner;
        Window window;

        public Dialog(Context context) { Context = context; }
        /// <summary>
        /// The theme is ignored here, as it is in Builder.
        /// </summary>
        public Dialog(Context context, int themeResId) { Context = context; }
        protected Dialog(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public Window Window => window ?? (window = new Window(Context));
        public event EventHandler ShowEvent, DismissEvent;

        public virtual void SetContentView(View view) { ContentView = view; }
        public virtual void SetContentView(int layoutResID) { ContentView = LayoutInflater.From(Context).Inflate(layoutResID, null); }
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public void SetCancelable(bool flag) { Cancelable = flag; }
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) { dismissListener = listener; }
        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) { cancelListener = listener; }
        protected virtual void OnCreate(Bundle savedInstanceState) { }

        bool created;
        public virtual void Show()
        {
            if (IsShowing) return;
            if (!created) { created = true; OnCreate(null); }
            owner = FindActivity(Context);
            owner?.OpenDialogs.Add(this);
            IsShowing = true;
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }
        public void Hide() { if (IsShowing) { owner?.OpenDialogs.Remove(this); IsShowing = false; } }
        /// <summary>
        /// Listeners run synchronously inside Dismiss, where Android delivers the dismiss listener
        /// through a message posted to the main thread.
        /// </summary>
        public virtual void Dismiss()
        {
            if (owner == null && !IsShowing) return;
            owner?.OpenDialogs.Remove(this);
            owner = null;
            IsShowing = false;
            DismissEvent?.Invoke(this, EventArgs.Empty);
            dismissListener?.OnDismiss(this);
            Dismissed?.Invoke(this);
        }
        public virtual void Cancel()
        {
            cancelListener?.OnCancel(this);
            Dismiss();
        }

        internal static Activity FindActivity(Context c)
        {
            while (c is ContextWrapper w && !(c is Activity)) c = w.BaseContext;
            // A context with no activity falls back to the top activity, where Android fails with
            // a BadTokenException when such a dialog is shown.
            return c as Activity ?? ActivityStack.Top;
        }
    }

    public class AlertDialog : Dialog
    {
        internal readonly AlertContent Content;
        protected AlertDialog(Context context) : base(context) { Content = new AlertContent(this); }
        internal AlertDialog(Context context, AlertContent.Params p) : base(context) { Content = new AlertContent(this); Content.Build(p); }
        public Button GetButton(int whichButton) => Content.GetButton(whichButton);

        public class Builder : Java.Lang.Object
        {
            readonly AlertContent.Params p = new AlertContent.Params();
            public Builder(Context context) { p.Context = context; }
            public Builder(Context context, int themeResId) { p.Context = context; }
            public Context Context => p.Context;
            public AlertDialog Create() => new AlertDialog(p.Context, p);
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
            public Builder SetTitle(int titleId) { p.Title = p.Context.GetString(titleId); return this; }
            public Builder SetTitle(string title) { p.Title = title; return this; }
            public Builder SetMessage(int messageId) { p.Message = p.Context.GetString(messageId); return this; }
            public Builder SetMessage(string message) { p.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return this; }
            public Builder SetView(View view) { p.View = view; return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-1, p.Context.GetString(textId), handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-2, p.Context.GetString(textId), handler);
            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-3, p.Context.GetString(textId), handler);
            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons[which] = (text, handler, null); return this; }
        }
    }

    /// <summary>The content of an alert dialog: a vertical list of title, message, custom view, items and buttons.</summary>
    internal sealed class AlertContent
    {
        internal sealed class Params
        {
            internal Context Context;
            internal string Title, Message;
            internal bool Cancelable = true;
            internal View View;
            internal string[] Items;
            internal EventHandler<DialogClickEventArgs> ItemsHandler;
            internal IDialogInterfaceOnDismissListener OnDismiss;
            internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler, IDialogInterfaceOnClickListener Listener)> Buttons =
                new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>, IDialogInterfaceOnClickListener)>();
        }

        readonly Dialog dialog;
        readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();
        internal AlertContent(Dialog dialog) { this.dialog = dialog; }

        internal Button GetButton(int which) => buttons.TryGetValue(which, out var b) ? b : null;

        internal void Build(Params p)
        {
            var c = p.Context;
            var root = new LinearLayout(c) { Orientation = Orientation.Vertical };
            if (p.Title != null) root.AddView(new TextView(c) { Id = Android.Resource.Id.Title, Text = p.Title });
            if (p.Message != null) root.AddView(new TextView(c) { Id = Android.Resource.Id.Message, Text = p.Message });
            if (p.View != null) { (p.View.Parent as ViewGroup)?.RemoveView(p.View); root.AddView(p.View); }
            if (p.Items != null)
            {
                var list = new LinearLayout(c) { Id = Android.Resource.Id.List, Orientation = Orientation.Vertical };
                for (int i = 0; i < p.Items.Length; i++)
                {
                    var which = i;
                    var item = new TextView(c) { Text = p.Items[i] };
                    item.Click += (s, e) => { p.ItemsHandler?.Invoke(dialog, new DialogClickEventArgs(which)); dialog.Dismiss(); };
                    list.AddView(item);
                }
                root.AddView(list);
            }
            foreach (var kv in p.Buttons.Reverse())
            {
                var which = kv.Key;
                var (text, handler, listener) = kv.Value;
                var b = new Button(c) { Id = which == -1 ? Android.Resource.Id.Button1 : which == -2 ? Android.Resource.Id.Button2 : Android.Resource.Id.Button3, Text = text };
                // The dialog's own click listener: one the app sets on the button replaces it, as on Android.
                b.SetOnClickListener(new ButtonClick(() =>
                {
                    handler?.Invoke(dialog, new DialogClickEventArgs(which));
                    listener?.OnClick(dialog, which);
                    dialog.Dismiss();
                }));
                buttons[which] = b;
                root.AddView(b);
            }
            dialog.Cancelable = p.Cancelable;
            if (p.OnDismiss != null) dialog.SetOnDismissListener(p.OnDismiss);
            dialog.SetContentView(root);
        }

        sealed class ButtonClick : Java.Lang.Object, View.IOnClickListener
        {
            readonly Action action;
            internal ButtonClick(Action action) { this.action = action; }
            public void OnClick(View v) => action();
        }
    }

    public abstract class Service : ContextWrapper
    {
        protected Service() : base((Context)null) { }
        protected Service(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public abstract IBinder OnBind(Intent intent);
        public virtual void OnCreate() { }
        public virtual void OnDestroy() { }
        public virtual bool OnUnbind(Intent intent) => false;
        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
        public void StopSelf() => Services.Stop(GetType());
    }

    public enum StartCommandResult { StickyCompatibility = 0, Sticky = 1, NotSticky = 2, RedeliverIntent = 3 }
    [Flags] public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

    /// <summary>The running services of the process; each call is posted to the main queue as Android does.</summary>
    internal static class Services
    {
        sealed class Record { internal Service Service; internal bool Started; internal IBinder Binder; internal int StartId; internal readonly List<IServiceConnection> Connections = new List<IServiceConnection>(); }
        static readonly Dictionary<Type, Record> running = new Dictionary<Type, Record>();

        static Record Ensure(Type type)
        {
            if (running.TryGetValue(type, out var r)) return r;
            var service = (Service)Activator.CreateInstance(type, true);
            service.Attach(Application.Current);
            r = running[type] = new Record { Service = service };
            service.OnCreate();
            return r;
        }

        /// <summary>The service an intent names, or for an implicit intent the app's service whose intent filter has its action.</summary>
        static Type Resolve(Intent intent) => intent?.ComponentType != null ? (typeof(Service).IsAssignableFrom(intent.ComponentType) ? intent.ComponentType : null)
            : Platform.Declared<Service>(intent?.Action).FirstOrDefault();

        internal static ComponentName Start(Intent intent)
        {
            var type = Resolve(intent);
            if (type == null) return null;
            var copy = new Intent(intent);
            MainLoop.Post(() =>
            {
                var r = Ensure(type);
                r.Started = true;
                r.Service.OnStartCommand(copy, 0, ++r.StartId);
            });
            return intent.Component;
        }

        internal static bool Stop(Type type)
        {
            if (type == null) return false;
            MainLoop.Post(() =>
            {
                if (!running.TryGetValue(type, out var r)) return;
                r.Started = false;
                if (r.Connections.Count == 0) { running.Remove(type); r.Service.OnDestroy(); }
            });
            return true;
        }

        internal static bool Bind(Intent intent, IServiceConnection conn)
        {
            var type = Resolve(intent);
            if (type == null) return false;
            var copy = new Intent(intent);
            MainLoop.Post(() =>
            {
                var r = Ensure(type);
                if (r.Binder == null) r.Binder = r.Service.OnBind(copy);
                r.Connections.Add(conn);
                conn.OnServiceConnected(intent.Component, r.Binder);
            });
            return true;
        }

        internal static void Unbind(IServiceConnection conn)
        {
            MainLoop.Post(() =>
            {
                foreach (var kv in running.ToList())
                {
                    if (!kv.Value.Connections.Remove(conn) || kv.Value.Connections.Count > 0) continue;
                    // OnUnbind gets null, where Android passes the intent the service was bound
                    // with.
                    kv.Value.Service.OnUnbind(null);
                    kv.Value.Binder = null;
                    if (!kv.Value.Started) { running.Remove(kv.Key); kv.Value.Service.OnDestroy(); }
                }
            });
        }
    }

    public class Notification : Java.Lang.Object
    {
        public NotificationFlags Flags { get; set; }
        public NotificationDefaults Defaults { get; set; }
        internal string Title, Text;
        internal PendingIntent ContentIntent;
    }
    [Flags] public enum NotificationFlags { AutoCancel = 16, OngoingEvent = 2 }
    [Flags] public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

    public class NotificationManager : Java.Lang.Object
    {
        internal readonly Dictionary<int, Notification> Shown = new Dictionary<int, Notification>();
        /// <summary>Ids posted since the host last printed them.</summary>
        internal readonly List<int> Posted = new List<int>();
        public static NotificationManager FromContext(Context context) => (NotificationManager)context.GetSystemService(Context.NotificationService);
        /// <summary>
        /// Notifications are only recorded in Shown and Posted; nothing is displayed as Android
        /// would.
        /// </summary>
        public void Notify(int id, Notification notification) { lock (Shown) { Shown[id] = notification; Posted.Add(id); } }
        public void Cancel(int id) { lock (Shown) Shown.Remove(id); }
    }

    [Flags] public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x8000000 }

    /// <summary>An intent kept to be started later, on the app's behalf, as its kind says (an activity or a service).</summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Action<Context, Intent> start;
        PendingIntent(Context context, Intent intent, Action<Context, Intent> start) { Context = context; Intent = new Intent(intent); this.start = start; }
        internal Context Context { get; }
        internal Intent Intent { get; }
        /// <summary>
        /// The request code and flags are ignored, so each call makes a new PendingIntent, while
        /// Android matches an existing one and honours flags such as NoCreate and UpdateCurrent.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) =>
            new PendingIntent(context, intent, (c, i) => c.StartActivity(i.AddFlags(ActivityFlags.NewTask)));
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(context, intent, (c, i) => c.StartService(i));

        /// <summary>Starts the kept intent from the app that made it, with the extras of intent (if any) filled in.</summary>
        public void Send(Context context, [GeneratedEnum] Result code, Intent intent)
        {
            var filled = new Intent(Intent);
            foreach (var kv in intent?.Extras?.Map ?? new Dictionary<string, object>()) filled.X.Map[kv.Key] = kv.Value;
            start(Context.ApplicationContext, filled);
        }
    }
}
