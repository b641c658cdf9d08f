/*
 * Checks the app's start: a kernel of fakes, component start-up over the caches, the launcher's
 * tutorial, the events home and its tabs, push messages, login and registration, search with its
 * country filter, and a load error's retry. As with the details tests, the shared fixture is reset
 * before each test and screens are read through its static helpers. Lists on screen are often
 * compared with what a provider returns directly, both sorted by name so order does not matter.
 * Tests that swap the kernel or the service address put it back before they end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Firebase.Iid;
using NorviMex.Common.Caching;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Tests.Support;
using Xunit;
using static NorviMex.Droid.Tests.Support.AppFixture;

namespace NorviMex.Droid.Tests
{
    /// <summary>The start: kernels and components, the launcher, the events home, login and registration.</summary>
    [Collection(AppCollection.Name)]
    public class StartTests
    {
        private readonly AppFixture app;

        public StartTests(AppFixture app)
        {
            this.app = app;
            app.Reset();
        }

        private string Str(int id) => app.Application.GetString(id);

        /// <summary>
        /// Null when no such view is shown.
        /// </summary>
        private static string Text(int id) => View<TextView>(id)?.Text;

        /// <summary>
        /// Sorted by name so it can be compared with Names, whatever order the list uses.
        /// </summary>
        private static IEnumerable<string> Titles() => Visible().OfType<TextView>().Where(v => v.Id == Resource.Id.event_title).Select(v => v.Text).OrderBy(n => n);

        /// <summary>
        /// Fetches through the provider and sorts the same way as Titles.
        /// </summary>
        private static IEnumerable<string> Names(Func<IEventsProvider, Task<IEnumerable<NorviMexEvent>>> fetch) =>
            Wait(() => fetch(ServiceLocator.Get<IEventsProvider>())).Select(e => e.Name).OrderBy(n => n);

        private static void LogInOnScreen(string password)
        {
            Type(Resource.Id.UsernameText, "ana.lopez");
            Type(Resource.Id.PasswordText, password);
            Tap(Resource.Id.LoginButton);
        }

        [Fact]
        public void TheFakeKernelListsItsEventsAndLogsItsUserIn()
        {
            // Swaps the real services for fakes; the finally block undoes this for the other
            // tests.
            ServiceLocator.ConfigureKernel(app.Application, useFakes: true);
            try
            {
                app.Start(typeof(EventsActivity));
                Assert.Equal(new[] { "Sample Expo", "Sample Fair", "Sample Forum" }, Titles());

                Tap(Resource.String.events_tab_mine, text: true);
                Tap(Resource.Id.error_view_action);
                Tap(Resource.String.yes_text, text: true);
                // The fake kernel accepts these credentials.
                Type(Resource.Id.UsernameText, "a");
                Type(Resource.Id.PasswordText, "a");
                Tap(Resource.Id.LoginButton);
                // The fake user follows only this one of the three events.
                Assert.Equal(new[] { "Sample Fair" }, Titles());
                // The sync after the login has nothing to fetch, and completes without failure.
                Wait(async () => { var sync = ServiceLocator.Get<ICacheSyncController>(); await sync.SynchronizeDataAsync(); await sync.SynchronizeFilesAsync(); });
            }
            finally
            {
                // Reset, then Restart, return the fixture to the normal kernel.
                app.Reset();
                app.Restart();
            }
        }

        [Fact]
        public void StartInitializesTheCachesAndEveryComponent()
        {
            // The account is kept with the app's data, so the user logs in over the new data before the start.
            app.Restart(newData: true);
            app.LogIn();
            Pump();
            // Restarting with the user already logged in runs the start path with her followed
            // events.
            app.Restart();

            // The beacon component, run after the caches are up, keeps the payloads of the events the user follows.
            var cache = ServiceLocator.Get<IBeaconPayloadsCache>();
            // Runs the query off the current thread and counts a failed query as not kept.
            bool Kept() => Task.Run(() => cache.EventHasUndeliveredPayloadsAsync("ana.lopez", 1)).ContinueWith(t => t.IsCompletedSuccessfully && t.Result).Result;
            // Polls up to 50 times, 100 ms apart: about five seconds.
            for (int i = 0; i < 50 && !Kept(); i++) Task.Delay(100).Wait();
            Assert.True(Kept());
            // The message lists any component that failed to start.
            Assert.True(!app.ComponentFailures.Any(), string.Join("\n", app.ComponentFailures));
        }

        [Fact]
        public void LauncherShowsTheTutorialOnceThenTheHomeWithTodaysPublicEvents()
        {
            app.Start(typeof(TutorialActivity));
            Tap(Resource.Id.TutorialActionButton);

            Assert.IsType<EventsActivity>(StandIn.ForegroundActivity);
            // Leaving the tutorial sets this flag on the events screen.
            Assert.True(EventsActivity.tutorialFollowing);
            Assert.Equal(new[] { "Expo Moda Textil", "Foro de Innovación" }, Titles());
            // The home lists exactly today's public events as the service gives them.
            Assert.Equal(Names(p => p.GetTodaysPublicEventsAsync()), Titles());

            // The tutorial was seen, so the launcher goes straight to the home.
            app.Start(typeof(TutorialActivity));
            Assert.IsType<EventsActivity>(StandIn.ForegroundActivity);
            // The override argument shows the tutorial again.
            app.Start(typeof(TutorialActivity), i => i.PutExtra(TutorialActivity.TutorialOverrideArgKey, true));
            Assert.IsType<TutorialActivity>(StandIn.ForegroundActivity);
        }

        [Fact]
        public void APushMessagePostsItsNotificationWhoseTapOpensTheApp()
        {
            StandIn.TakeNotifications();
            // A message of data alone has no notification part, and nothing is posted for it.
            app.Application.StartService(new Intent("com.google.firebase.MESSAGING_EVENT").PutExtra("eventId", "1"));
            Pump();
            Assert.Empty(StandIn.TakeNotifications());
            FirebaseStandIn.Deliver("Aviso", "Hoy hay desfile", new Dictionary<string, string>());
            Pump();
            var posted = Assert.Single(StandIn.TakeNotifications());
            // The notification takes the app's own title and the message's body.
            Assert.Equal(("Nuevo mensaje", "Hoy hay desfile"), (posted.Title, posted.Text));

            // Read before the tap, since whether the tutorial was seen decides which screen opens.
            var tutorialSeen = app.Application.GetSharedPreferences("Norvimex", FileCreationMode.Private).Contains("ShowTutorial");
            Assert.True(StandIn.TapNotification(posted.Id));
            Pump();
            // The launcher opens, and goes on to the home once the tutorial was seen.
            Assert.IsType(tutorialSeen ? typeof(EventsActivity) : typeof(TutorialActivity), StandIn.ForegroundActivity);
        }

        [Fact]
        public void LoginRefusesMissingOrWrongCredentialsThenDeliversTheProfileAndReportsSuccess()
        {
            // Opens the login screen and completes with true once a login succeeds.
            var loggedIn = LoginActivity.LoginAsync(app.Application);
            Pump();
            Tap(Resource.Id.LoginButton);
            Assert.Equal(Str(Resource.String.EmptyCredentialsWarning), Text(Resource.Id.LoginWarningText));
            LogInOnScreen("wrong");
            Assert.Equal(Str(Resource.String.LoginError), Text(Resource.Id.LoginWarningText));
            // After both failures the task is still pending and no one is logged in.
            Assert.False(loggedIn.IsCompleted || ServiceLocator.Get<IAuthenticationStore>().UserIsLoggedIn);

            LogInOnScreen("Visitor2024!");
            Assert.True(loggedIn.IsCompleted && loggedIn.Result);
            // A successful login closes the screen, leaving no activity in front.
            Assert.Null(StandIn.ForegroundActivity);
            Assert.Equal("ana.lopez", Wait(() => ServiceLocator.Get<IAuthenticationStore>().GetStoredProfileAsync()).Username);
        }

        [Fact]
        public void MyEventsAskALoggedOutUserToLogInThenListHerEvents()
        {
            app.Start(typeof(EventsActivity));
            Tap(Resource.String.events_tab_mine, text: true);
            Assert.Equal(Str(Resource.String.MyEventsLoginPromptMessage), Text(Resource.Id.error_view_text));
            Assert.Equal(Str(Resource.String.LoginPromptActionButtonLabel), Text(Resource.Id.error_view_action));

            Tap(Resource.Id.error_view_action);
            Tap(Resource.String.yes_text, text: true);
            LogInOnScreen("Visitor2024!");

            Assert.NotEmpty(Titles());
            // After login the tab lists exactly the user's events as the service gives them.
            Assert.Equal(Names(p => p.GetUserEventsAsync()), Titles());
        }

        [Fact]
        public void MyEventsOfANewlyRegisteredUserSayThereAreNoneAndLeadToThePublicEvents()
        {
            app.Start(typeof(EventsActivity));
            SignUpFromMyEvents();

            Assert.Equal(Str(Resource.String.MyEventsNoneAvailableMessage), Text(Resource.Id.error_view_text));
            Assert.Equal(Str(Resource.String.ViewEventsActionButtonLabel), Text(Resource.Id.error_view_action));
            Tap(Resource.Id.error_view_action);
            Assert.Contains("Foro de Innovación", Titles());
        }

        [Fact]
        public void TheCountryFilterAfterASearchOffersEachCountryOfItsResults()
        {
            app.Start(typeof(EventsActivity));
            StandIn.OptionsMenu.PerformIdentifierAction(Resource.Id.search, 0);
            Pump();
            // A search sent while an earlier one is still on its way: only its own results are listed.
            var search = View<Android.Support.V7.Widget.SearchView>(Resource.Id.search_public_events);
            // The first search is replaced before it finishes; only the second one's results may
            // appear.
            search.SetQuery("Foro", true);
            search.SetQuery("Expo", true);
            Pump();
            Assert.Equal(new[] { "Expo Insumos", "Expo Moda Textil" }, Titles());
            StandIn.OptionsMenu.PerformIdentifierAction(Resource.Id.filter, 0);
            Pump();

            // The filter dialog lists each country of the shown results once.
            var countries = StandIn.RootView(StandIn.OpenDialog).FindViewById<LinearLayout>(Android.Resource.Id.List);
            Assert.Equal(new[] { "México", "Perú" }, Enumerable.Range(0, countries.ChildCount).Select(i => ((TextView)countries.GetChildAt(i)).Text));
        }

        [Fact]
        public void FeaturedEventsShowTheLoadErrorWhoseActionRetries()
        {
            // Points the app at an address where every request fails, so the featured tab shows
            // its load error.
            Environment.SetEnvironmentVariable("NORVIMEX_WEB_SERVICE_BASE", "http://127.0.0.1:9/");
            app.Start(typeof(EventsActivity));
            Tap(Resource.String.events_tab_special, text: true);
            Assert.Equal(Str(Resource.String.event_list_load_error_message), Text(Resource.Id.error_view_text));
            Assert.Equal(Str(Resource.String.event_list_load_error_action), Text(Resource.Id.error_view_action));

            // Restores the real address before retrying, so the retry succeeds and lists the
            // featured events.
            Environment.SetEnvironmentVariable("NORVIMEX_WEB_SERVICE_BASE", app.ServiceBase);
            Tap(Resource.Id.error_view_action);
            Assert.Equal(Names(p => p.GetFeaturedEventsAsync()), Titles());
        }
    }
}
