// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: the one main thread (a queue the
// host pumps) and the few hooks a host program or a test needs. StandIn is not Android API.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Activity = Android.App.Activity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.App;
using Android.Views;

namespace Android.Runtime
{
    /// <summary>Hooks for the host program and tests; everything else is reached through ordinary Android members.
    /// The thread that creates the Application (or first calls Pump) is the main thread: it gets the main
    /// SynchronizationContext, so awaits in UI code come back to the main queue that Pump runs.</summary>
    public static class StandIn
    {
        static string baseDirectory, dataDirectory;

        /// <summary>Folder holding the app's <c>Resources/</c> folder; by default the folder of the assembly that carries
        /// <c>[assembly: ResourceDesigner(..., IsApplication = true)]</c>, else the program's base directory.</summary>
        public static string BaseDirectory
        {
            get
            {
                if (baseDirectory != null) return baseDirectory;
                var location = ResourceStore.AppAssembly?.Location;
                return string.IsNullOrEmpty(location) ? AppContext.BaseDirectory : Path.GetDirectoryName(location);
            }
            set { baseDirectory = value; ResourceStore.Reset(); }
        }

        /// <summary>Folder behind Context.FilesDir, CacheDir and GetDatabasePath; by default a folder under the temp folder.</summary>
        public static string DataDirectory
        {
            get => dataDirectory ?? Path.Combine(Path.GetTempPath(), "android-standin-data");
            set => dataDirectory = value;
        }

        /// <summary>Runs the main queue on the calling thread until it is idle: nothing
        /// queued, no async void method of the app still running, and nothing new for a short quiet time.
        /// Returns false when the timeout ended it first.</summary>
        public static bool Pump(TimeSpan timeout) => MainLoop.RunUntilIdle(timeout);

        /// <summary>The activity on top of the back stack (null when none is left).</summary>
        public static Activity ForegroundActivity => ActivityStack.Top;

        /// <summary>The dialog shown last over the foreground activity, if any.</summary>
        public static Dialog OpenDialog => ActivityStack.Top?.OpenDialogs.LastOrDefault();

        /// <summary>The options menu of the foreground activity (with its fragments' items), made when it was resumed.</summary>
        public static IMenu OptionsMenu => ActivityStack.Top?.OptionsMenu;

        /// <summary>The root view of an activity's content or of a dialog.</summary>
        public static View RootView(Java.Lang.Object activityOrDialog) =>
            activityOrDialog is Activity a ? a.ContentRoot : (activityOrDialog as Dialog)?.ContentView;

        /// <summary>The back key: cancels the open dialog (if cancelable), else calls OnBackPressed of the foreground activity.</summary>
        public static void Back()
        {
            var dialog = OpenDialog;
            if (dialog != null) { if (dialog.Cancelable) dialog.Cancel(); }
            else ForegroundActivity?.OnBackPressed();
        }

        static readonly List<string> toasts = new List<string>();

        /// <summary>Texts of the Toasts and Snackbars shown, in order.</summary>
        public static IReadOnlyList<string> Toasts => toasts;

        /// <summary>The source name a drawable was read from a stream with (such as a flag icon's country code), or the app's
        /// resource it was set from (such as @drawable/pause_icon), if any.</summary>
        public static string SourceOf(Android.Graphics.Drawables.Drawable drawable) => drawable?.SourceName
            ?? (drawable != null && ResourceStore.Name(drawable.ResourceId) is var (kind, name) && name != null ? $"@{kind}/{name}" : null);

        /// <summary>Text of the last Toast or Snackbar shown.</summary>
        public static string LastToast => toasts.LastOrDefault();

        internal static void ShowToast(string text) => toasts.Add(text);

        /// <summary>The implicit intents the app handed to other apps, oldest first.</summary>
        public static IReadOnlyList<Android.Content.Intent> IntentsToOtherApps { get { lock (OtherApps.Sent) return OtherApps.Sent.ToList(); } }

        /// <summary>The intent of the request for a result that another app has not answered yet, if any.</summary>
        public static Android.Content.Intent PendingRequest => OtherApps.Pending?.Intent;

        /// <summary>Answers that request as the other app would: OnActivityResult of the activity or fragment that asked.</summary>
        public static void AnswerRequest(Result result, Android.Content.Intent data) => OtherApps.Answer(result, data);

        /// <summary>Android syncs the device's accounts now, as when their periodic sync is due (through the app's sync adapter).</summary>
        public static void Sync() => Android.Content.ContentResolver.SyncAccounts();

        /// <summary>The notifications the app posted since the last call and still shows: id, title and text.</summary>
        public static IList<(int Id, string Title, string Text)> TakeNotifications()
        {
            var shade = NotificationManager.FromContext(Application.Context);
            lock (shade.Shown)
            {
                var posted = shade.Posted.Distinct().Where(shade.Shown.ContainsKey).Select(id => (id, shade.Shown[id].Title, shade.Shown[id].Text)).ToList();
                shade.Posted.Clear();
                return posted;
            }
        }

        /// <summary>Taps the notification shown with that id: its content intent is sent, and an auto-cancel one goes
        /// away. False when none is shown with that id.</summary>
        public static bool TapNotification(int id)
        {
            var shade = NotificationManager.FromContext(Application.Context);
            Notification notification;
            lock (shade.Shown) if (!shade.Shown.TryGetValue(id, out notification)) return false;
            if ((notification.Flags & NotificationFlags.AutoCancel) != 0) shade.Cancel(id);
            notification.ContentIntent?.Send(Application.Context, Result.Ok, null);
            return true;
        }
    }

    /// <summary>The main thread's queue.</summary>
    internal static class MainLoop
    {
        static readonly object gate = new object();
        static readonly List<(long Due, long Seq, Action Action)> queue = new List<(long, long, Action)>();
        static long seq;
        static int asyncVoidOps;
        static readonly Stopwatch clock = Stopwatch.StartNew();
        internal static Thread Thread;
        internal static readonly MainContext Context = new MainContext();
        internal static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(150);

        internal static bool IsMainThread => Thread == null || Thread == Thread.CurrentThread;

        /// <summary>The calling thread becomes the main thread, with the main SynchronizationContext installed.</summary>
        internal static void MakeMainThread()
        {
            Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(Context);
        }

        internal static void Post(Action action, long delayMillis = 0)
        {
            lock (gate)
            {
                queue.Add((clock.ElapsedMilliseconds + Math.Max(0, delayMillis), seq++, action));
                Monitor.PulseAll(gate);
            }
        }

        internal static void Remove(Action action)
        {
            lock (gate) queue.RemoveAll(e => e.Action == action);
        }

        internal static void OperationStarted(bool asyncVoid) { if (asyncVoid) Interlocked.Increment(ref asyncVoidOps); }
        internal static void OperationCompleted(bool asyncVoid) { if (asyncVoid) { Interlocked.Decrement(ref asyncVoidOps); lock (gate) Monitor.PulseAll(gate); } }

        static Action Next(out long wait)
        {
            var now = clock.ElapsedMilliseconds;
            int best = -1;
            for (int i = 0; i < queue.Count; i++)
                if (best < 0 || queue[i].Due < queue[best].Due || (queue[i].Due == queue[best].Due && queue[i].Seq < queue[best].Seq)) best = i;
            if (best < 0) { wait = -1; return null; }
            if (queue[best].Due > now) { wait = queue[best].Due - now; return null; }
            var a = queue[best].Action;
            queue.RemoveAt(best);
            wait = 0;
            return a;
        }

        internal static bool RunUntilIdle(TimeSpan timeout)
        {
            MakeMainThread();
            var end = clock.Elapsed + timeout;
            var quietSince = clock.Elapsed;
            while (true)
            {
                Action next; long wait;
                lock (gate) next = Next(out wait);
                if (next != null)
                {
                    next();
                    quietSince = clock.Elapsed;
                    continue;
                }
                var now = clock.Elapsed;
                if (now >= end) return false;
                bool busy = Volatile.Read(ref asyncVoidOps) > 0 || ThreadPool.PendingWorkItemCount > 0 || (wait >= 0 && wait <= Quiet.TotalMilliseconds);
                if (!busy && now - quietSince >= Quiet) return true;
                var sleep = end - now;
                if (sleep > Quiet) sleep = Quiet;
                if (wait >= 0 && wait < sleep.TotalMilliseconds) sleep = TimeSpan.FromMilliseconds(wait);
                lock (gate) if (queue.Count == 0 || wait > 0) Monitor.Wait(gate, sleep);
                if (busy) quietSince = clock.Elapsed;
            }
        }
    }

    /// <summary>The SynchronizationContext of the main thread: posts go to the main queue.</summary>
    internal sealed class MainContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (MainLoop.IsMainThread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                MainLoop.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }
        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() => MainLoop.OperationStarted(IsAsyncVoid());
        public override void OperationCompleted() => MainLoop.OperationCompleted(IsAsyncVoid());

        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool IsAsyncVoid()
        {
            // async void methods tell their context when they start and end; Rx ObserveOn does too, and is not counted.
            var m = new StackFrame(2, false).GetMethod();
            var t = m?.DeclaringType;
            if (t == null) return false;
            if (t == typeof(AsyncVoidMethodBuilder) || typeof(IAsyncStateMachine).IsAssignableFrom(t)) return true;
            return m is MethodInfo mi && mi.ReturnType == typeof(void) && mi.IsDefined(typeof(AsyncStateMachineAttribute), false);
        }
    }
}
