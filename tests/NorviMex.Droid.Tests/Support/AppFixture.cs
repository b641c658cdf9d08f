using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using NorviMex.Common.Application.Components.Providers;
using NorviMex.Common.Caching;
using NorviMex.Common.DataAccess;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Services;
using Xunit;

namespace NorviMex.Droid.Tests.Support
{
    /// <summary>Tests of the started app (Application, main queue and kernel are process-wide) run one at a time, last.</summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
        public const string Name = "the started app";
    }

    /// <summary>
    /// Starts the replacement web service with NORVIMEX_WEB_SERVICE_BASE pointing at it, then the app as the host does
    /// (NorviMexApplication.OnCreate, then the main queue) over a new data folder; drives screens as the host does.
    /// </summary>
    public sealed class AppFixture : TraceListener
    {
        private const string BaseVariable = "NORVIMEX_WEB_SERVICE_BASE";
        private readonly Process service;
        private readonly ConcurrentQueue<string> failures = new ConcurrentQueue<string>();
        private readonly string dataRoot = Directory.CreateTempSubdirectory("norvimex-droid-tests").FullName;

        public NorviMexApplication Application { get; } = new NorviMexApplication();

        public string ServiceBase { get; }

        /// <summary>Failing components that DefaultApplicationDelegate reported since the last restart.</summary>
        public IEnumerable<string> ComponentFailures => failures;

        public AppFixture()
        {
            StandIn.DataDirectory = Path.Combine(dataRoot, "0");
            // The service's output: beside this project's in the artifacts folder, or in its own bin folder.
            var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var dll = new[] { 0, 1, 2, 3, 4, 5 }.Select(up => string.Concat(Enumerable.Repeat("/..", up)) + "/stubs/NorviMexService/bin/" + output.Parent.Name)
                .Prepend("/../../NorviMexService").Select(dir => Path.GetFullPath($"{output.FullName}{dir}/{output.Name}/NorviMexService.dll")).First(File.Exists);
            service = Process.Start(new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", new[] { dll, "0" }) { RedirectStandardOutput = true });
            string line;
            while ((line = service.StandardOutput.ReadLine()) != null && !line.Contains(" listening on ")) { }
            Assert.NotNull(line);
            ServiceBase = line.Split(' ').Last().TrimEnd('/') + "/";
            Environment.SetEnvironmentVariable(BaseVariable, ServiceBase);
            service.StandardOutput.ReadToEndAsync();

            Trace.Listeners.Add(this);
            // As Android does first: library resource ids become the app's (other tests may have used NorviMex.Droid.Core earlier).
            ResourceIdManager.UpdateIdValues();
            Application.OnCreate();
            Pump();
        }

        /// <summary>
        /// Waits until the app's start and syncs have finished, so that stopping it cuts no geofence call short: the
        /// fences of the logged-in user's events with a beacon not yet shown registered, as the geofence delegate records
        /// them, and the main queue idle: no sync running (the sync service runs from it), as a sync cut short by the stop
        /// would never end.
        /// </summary>
        public void Settle()
        {
            var expected = new List<string>();
            var store = ServiceLocator.Get<IAuthenticationStore>();
            if (store.UserIsLoggedIn)
            {
                var shown = ServiceLocator.Get<IBeaconPayloadsCache>();
                foreach (var e in Wait(() => ServiceLocator.Get<IBeaconPayloadsProvider>().GetBeaconsConfigurationForCurrentUserAsync()))
                {
                    if (e.AssociatedNotifications.Any(n => !Wait(() => shown.HasBeaconPaylodBeenShownToUser(store.CachedProfile.Username, e.EventId, n.AssociatedBeacon.Guid))))
                        expected.Add("GeofenceForEvent" + e.EventId);
                }
            }
            var fences = Application.GetSharedPreferences("GeofencesCache", FileCreationMode.Private);
            for (int i = 0; i < 50 && expected.Except(fences.GetStringSet("addedFenceIds", new List<string>())).Any(); i++) Pump();
            for (int i = 0; i < 15 && !StandIn.Pump(TimeSpan.FromSeconds(2)); i++) { }
        }

        /// <summary>Stops ApplicationService once the start has settled, and starts the application again (with newData,
        /// over a new data folder).</summary>
        public void Restart(bool newData = false)
        {
            Settle();
            Application.StopService(new Intent(Application, typeof(ApplicationService)));
            Pump();
            failures.Clear();
            if (newData) StandIn.DataDirectory = Path.Combine(dataRoot, Guid.NewGuid().ToString("N"));
            Application.OnCreate();
            Pump();
        }

        /// <summary>Before each test: no screen open, nobody logged in, no follow tour pending (its prompt would cover the first
        /// event opened), the service's address set.</summary>
        public void Reset()
        {
            Environment.SetEnvironmentVariable(BaseVariable, ServiceBase);
            for (int i = 0; i < 10 && StandIn.ForegroundActivity != null; i++) { StandIn.Back(); Pump(); }
            EventsActivity.tutorialFollowing = false;
            var store = ServiceLocator.Get<IAuthenticationStore>();
            if (store.UserIsLoggedIn) Wait(() => store.ClearStoredProfileAsync());
            Settle();
        }

        /// <summary>Logs the seed user in without a screen, on the main thread as the login screen does: the sync that her new
        /// account starts runs after the account is written (from another thread, with the main queue running, it could run before).</summary>
        public void LogIn()
        {
            StandIn.Pump(TimeSpan.Zero);
            var login = ServiceLocator.Get<IAuthenticationWorker>().LoginAsync("ana.lopez", "Visitor2024!");
            Wait(() => login);
            Wait(() => ServiceLocator.Get<IAuthenticationStore>().ReplaceStoredProfileAsync(login.Result));
        }

        /// <summary>Waits for work run off the main thread, running the main queue meanwhile as Android's main thread goes on.</summary>
        public static T Wait<T>(Func<Task<T>> work)
        {
            var task = Task.Run(work);
            Wait((Func<Task>)(() => task));
            return task.Result;
        }

        public static void Wait(Func<Task> work)
        {
            var task = Task.Run(work);
            while (!task.IsCompleted) StandIn.Pump(TimeSpan.FromMilliseconds(50));
            task.GetAwaiter().GetResult();
        }

        /// <summary>Starts an activity as another app would, then pumps.</summary>
        public void Start(Type activity, Func<Intent, Intent> extras = null)
        {
            var intent = new Intent(Application, activity).AddFlags(ActivityFlags.NewTask);
            Application.StartActivity(extras?.Invoke(intent) ?? intent);
            Pump();
        }

        /// <summary>Runs the main queue until idle or, as the host does, until the screen stays the same for 2 s.</summary>
        public static void Pump()
        {
            string Screen() => StandIn.ForegroundActivity + string.Concat(Visible().Select(v => $"|{v.Id} {(v as TextView)?.Text}"));
            var seen = Screen();
            for (int i = 0; i < 10 && !StandIn.Pump(TimeSpan.FromSeconds(2)) && Screen() != seen; i++) seen = Screen();
        }

        /// <summary>The visible views of the open dialog, then of the foreground activity.</summary>
        public static IEnumerable<View> Visible()
        {
            IEnumerable<View> Walk(View view) => view == null || view.Visibility != ViewStates.Visible ? Enumerable.Empty<View>()
                : new[] { view }.Concat(view is ViewGroup g ? Enumerable.Range(0, g.ChildCount).SelectMany(i => Walk(g.GetChildAt(i))) : Enumerable.Empty<View>());
            return Walk(StandIn.RootView(StandIn.OpenDialog)).Concat(Walk(StandIn.RootView(StandIn.ForegroundActivity)));
        }

        public static TView View<TView>(int id) where TView : View => Visible().OfType<TView>().FirstOrDefault(v => v.Id == id);

        /// <summary>Clicks the visible view with that id, or with that string resource's text; then pumps.</summary>
        public static void Tap(int id, bool text = false)
        {
            var label = text ? Android.App.Application.Context.GetString(id) : null;
            var view = text ? Visible().OfType<TextView>().FirstOrDefault(v => v.Text == label) : View<View>(id);
            Assert.True(view != null, $"nothing to tap: {label ?? id.ToString()}");
            view.PerformClick();
            Pump();
        }

        public static void Type(int id, string text) => View<TextView>(id).Text = text;

        /// <summary>On the home, signs a new visitor up from the "My events" tab's login prompt.</summary>
        public static void SignUpFromMyEvents()
        {
            Tap(Resource.String.events_tab_mine, text: true);
            Tap(Resource.Id.error_view_action);
            Tap(Resource.String.no_text, text: true);
            Type(Resource.Id.NameText, "Luis Pérez");
            Type(Resource.Id.EmailText, $"luis.{Guid.NewGuid():N}@example.com");
            Type(Resource.Id.PasswordText, "Visitor2025!");
            Tap(Resource.Id.RegistrationButton);
        }

        public override void Write(string message) => WriteLine(message);

        public override void WriteLine(string message) { if (message?.StartsWith("Application component ") == true) failures.Enqueue(message); }

        protected override void Dispose(bool disposing)
        {
            Settle();
            Trace.Listeners.Remove(this);
            Environment.SetEnvironmentVariable(BaseVariable, null);
            service.Kill(true);
            service.WaitForExit(5000);
            service.Dispose();
            StandIn.DataDirectory = null;
            Directory.Delete(dataRoot, true);
            base.Dispose(disposing);
        }
    }
}
