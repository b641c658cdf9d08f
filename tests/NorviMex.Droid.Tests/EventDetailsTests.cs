/*
 * Drives the app in process through the shared fixture to check an event's details screen and what
 * it leads to: following and unfollowing, the first-visit tip, map and floor plans, geofences and
 * beacon notifications, a talk's schedule and questions, surveys and the notifications list. Each
 * test acts through static fixture helpers such as Tap, Type, View, Visible and Pump, then reads
 * results both from the visible views and straight from providers taken from ServiceLocator. Pump
 * runs queued UI work, so it follows any step whose effect an assertion reads. Tests that change
 * server state, such as follows or a question's status, undo it in a finally block so the shared
 * data stays as the other tests expect it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Location;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Widget;
using EstimoteSdk;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Activities.Contents;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Fragments.Schedule;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.Tests.Support;
using NorviMex.Droid.TutorialControllers;
using NorviMex.Droid.ViewModels;
using NorviMex.Droid.WorkerFragments;
using Xunit;
using static NorviMex.Droid.Tests.Support.AppFixture;

namespace NorviMex.Droid.Tests
{
    /// <summary>
    /// An event's details and what they lead to: its tip, following it, its map, its schedule and talks, questions and surveys,
    /// its notifications, and the rules these rest on (login and following first).
    /// </summary>
    [Collection(AppCollection.Name)]
    public class EventDetailsTests
    {
        /// <summary>
        /// The fixture is shared by the collection, and xUnit builds a new instance of this class
        /// per test, so the constructor's Reset runs before every test.
        /// </summary>
        private readonly AppFixture app;

        public EventDetailsTests(AppFixture app)
        {
            this.app = app;
            app.Reset();
        }

        /// <summary>
        /// Resolves a string resource, so assertions compare against the app's own text instead of
        /// a copy of it.
        /// </summary>
        private string Str(int id) => app.Application.GetString(id);

        /// <summary>
        /// Returns the text of each visible TextView whose id is one of ids, in the order Visible
        /// yields them. Passing two ids interleaves them as they appear on screen, e.g. a day
        /// header followed by the talks under it.
        /// </summary>
        private static string[] Texts(params int[] ids) => Visible().OfType<TextView>().Where(v => ids.Contains(v.Id)).Select(v => v.Text).ToArray();

        /// <summary>Clicks item n of the visible list with that id, as the host's item command does.</summary>
        private static void Item(int listId, int n)
        {
            // GetChildAt counts only the rows currently laid out, so n is a position on screen;
            // Pump then lets the opened activity or changed list settle before the caller asserts.
            View<RecyclerView>(listId).GetChildAt(n).PerformClick();
            Pump();
        }

        /// <summary>The request ids of the geofences the app has added, as it records them in its preferences.</summary>
        private string[] Fences() => app.Application.GetSharedPreferences("GeofencesCache", FileCreationMode.Private).GetStringSet("addedFenceIds", new string[0]).ToArray();

        /// <summary>
        /// Pumps up to 50 times and stops as soon as done holds; the final assertion makes a
        /// condition that is never reached fail the test instead of passing silently.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 50 && !done(); i++) Pump();
            Assert.True(done());
        }

        /// <summary>
        /// Starts the details screen with the event id extra that EventDetailsFragment reads.
        /// </summary>
        private void OpenDetails(long eventId) => app.Start(typeof(EventDetailsActivity), i => i.PutExtra(EventDetailsFragment.EventIdArgument, eventId));

        /// <summary>Collects what a questions loader delivers.</summary>
        private class LoaderResults : Java.Lang.Object, LoaderManager.ILoaderCallbacks
        {
            /// <summary>
            /// Every delivery is kept in order; callers read Last() after each Pump.
            /// </summary>
            public readonly List<Java.Lang.Object> Responses = new List<Java.Lang.Object>();
            /// <summary>
            /// The loader is built on the foreground activity, so it works with that screen's
            /// context.
            /// </summary>
            public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args) => new QuestionsLoader(StandIn.ForegroundActivity);
            public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data) => Responses.Add(data);
            public void OnLoaderReset(Android.Support.V4.Content.Loader loader) { }
        }

        [Fact]
        public void FollowingAnEventFromItsDetailsReachesTheServiceAndMyEvents()
        {
            app.LogIn();
            var events = ServiceLocator.Get<IEventsProvider>();
            try
            {
                app.Start(typeof(EventsActivity));
                Tap(Resource.String.events_tab_special, text: true);
                // The row is found by its title instead of a fixed position, so the order of the
                // featured list does not matter.
                Item(Resource.Id.EventsList, Array.IndexOf(Texts(Resource.Id.event_title), "Feria del Calzado"));
                Assert.IsType<EventDetailsActivity>(StandIn.ForegroundActivity);
                Assert.Equal(new[] { "Feria del Calzado" }, Texts(Resource.Id.eventDetailTitle));

                // The toggle follows the event, and the toast confirms it on screen.
                Tap(Resource.Id.subscriptionToggleButton);
                Assert.Equal(Str(Resource.String.event_details_successful_subscription_toast_message), StandIn.LastToast);
                // The follow is also checked at the service: event 3 is the one just followed.
                Assert.Contains(3L, Wait(() => events.GetUserEventsAsync()).Select(e => e.Id));
                // Back to the events list, where the "mine" tab must now include the event.
                StandIn.Back();
                Pump();
                Tap(Resource.String.events_tab_mine, text: true);
                Assert.Contains("Feria del Calzado", Texts(Resource.Id.event_title));
            }
            finally
            {
                // Unfollows again so the user's follows match the shared data for the other tests.
                Wait(() => events.UnsubscribeFromEventAsync(3));
            }
        }

        [Fact]
        public void TheEventTipShowsItsTwoStepsUntilTheyHaveBeenSeenTwice()
        {
            // Clears the stored tip counts, so the visits below start from none seen.
            TutorialPreferencesStore.Reset(app.Application);
            for (int visit = 0; visit < 3; visit++)
            {
                OpenDetails(1);
                var shown = Visible().OfType<TextView>().Any(v => v.Text == Str(Resource.String.directory_details_fab_tutorial_title));
                // Visits 0 and 1 show the tip and visit 2 does not: after two showings it counts
                // as seen.
                Assert.Equal(visit < 2, shown);
                if (shown)
                {
                    // OK moves from the first step to the second, the follow tip, which "got it"
                    // then closes.
                    Tap(Resource.String.btn_ok, text: true);
                    Assert.Contains(Str(Resource.String.event_details_follow_tutorial_title), Visible().OfType<TextView>().Select(v => v.Text));
                    Tap(Resource.String.btn_got_it, text: true);
                }
                StandIn.Back();
                Pump();
            }
        }

        [Fact]
        public void TheEventsMapShowsItsPlace()
        {
            OpenDetails(1);
            Tap(Resource.Id.action_event_map);

            Assert.Equal(Str(Resource.String.screen_map), StandIn.ForegroundActivity.Title);
            // The place is shown as its address followed by its coordinates.
            Assert.Contains("Av. Fundidora 501 (25.6785, -100.2857)", Visible().OfType<TextView>().Select(v => v.Text));
        }

        [Fact]
        public void UnfollowingAnEventRemovesItsFenceAndLoggingOutRemovesTheFences()
        {
            app.LogIn();
            var events = ServiceLocator.Get<IEventsProvider>();
            try
            {
                // The sync after login fences the followed events that have beacons: event 1.
                WaitFor(() => Fences().Contains("GeofenceForEvent1"));
                // Event 1 is followed after login, so the toggle here unfollows it.
                OpenDetails(1);
                Tap(Resource.Id.subscriptionToggleButton);
                Assert.DoesNotContain(1L, Wait(() => events.GetUserEventsAsync()).Select(e => e.Id));
                // Unfollowing removes the event's fence at once, with no wait.
                Assert.DoesNotContain("GeofenceForEvent1", Fences());

                // Following again adds the fence back asynchronously, hence the wait.
                Tap(Resource.Id.subscriptionToggleButton);
                WaitFor(() => Fences().Contains("GeofenceForEvent1"));
                // Logging out through the worker must clear every fence the app recorded.
                Wait(() => ServiceLocator.Get<IAuthenticationWorker>().LogoutAsync());
                Pump();
                Assert.DoesNotContain("GeofenceForEvent1", Fences());
            }
            finally
            {
                // The user was logged out above, so log in again and restore the follow of event
                // 1.
                app.LogIn();
                Wait(() => events.SubscribeToEventAsync(1));
            }
        }

        [Fact]
        public void AFollowerWhoLogsInFromTheDetailsExhibitorsPromptGetsTheExhibitors()
        {
            // No one is logged in here; item 1 of the public list is the event whose exhibitors
            // need a login.
            app.Start(typeof(EventsActivity));
            Item(Resource.Id.public_list, 1);
            Assert.Equal(new[] { "Expo Moda Textil" }, Texts(Resource.Id.eventDetailTitle));
            Tap(Resource.Id.exhibitorsFABButton);
            // Accepts the prompt to log in, which opens the login screen over the details.
            Tap(Resource.String.yes_text, text: true);
            Type(Resource.Id.UsernameText, "ana.lopez");
            Type(Resource.Id.PasswordText, "Visitor2024!");
            Tap(Resource.Id.LoginButton);

            // A successful login carries on to the exhibitors instead of returning to the details.
            Assert.IsType<EventExhibitorsActivity>(StandIn.ForegroundActivity);
        }

        [Fact]
        public void TheFloorPlansOfAnEventOpenedByIntentAreItsOwn()
        {
            OpenDetails(1);
            Tap(Resource.Id.action_event_plans);
            // Only the plans of event 1 are listed.
            Assert.Equal(new[] { "Plano del recinto" }, Texts(Resource.Id.name_label));

            // A picture the service does not have is tried again a few times, then given up: the main queue goes idle.
            app.Application.StartActivity(EventGalleryImageViewActivity.MakeIntent(app.Application, app.ServiceBase + "missing.png", "Plano general").AddFlags(ActivityFlags.NewTask));
            // Pump returns true only if the queue goes idle within ten seconds.
            Assert.True(StandIn.Pump(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void ABeaconSeenPostsItsPayloadOnce()
        {
            app.LogIn();
            try
            {
                // The sync after login fences event 1; the device enters the fence, then sees each of its beacons, the
                // first one twice.
                WaitFor(() => Fences().Contains("GeofenceForEvent1"));
                // Drains the notifications posted so far, so the final check sees only those from
                // the beacons.
                StandIn.TakeNotifications();
                // Cross returns false if the crossing could not be delivered, which fails the test
                // early.
                Assert.True(GeofencingStandIn.Cross("GeofenceForEvent1", Geofence.GeofenceTransitionEnter));
                Pump();
                const string first = "f7826da6-4fa2-4e98-8024-bc5b71e0893e";
                foreach (var (uuid, minor) in new[] { (first, 1), ("3c1d6a2e-8b4f-4c7a-9e15-5d2b7f0a6c41", 2), (first, 1) })
                {
                    // Reports the beacon as seen, with 1 and the given minor passed as they stand.
                    EstimoteStandIn.Beacon(true, uuid, 1, minor);
                    Pump();
                }

                // Three sightings of two beacons give two notifications, in the order first seen;
                // the repeat sighting of the first beacon posts nothing.
                Assert.Equal(new[] { "Visite a los expositores de hilos.", "El desfile empieza en 10 minutos." }, StandIn.TakeNotifications().Select(n => n.Text));
            }
            finally
            {
                // Shown payloads stay shown: start over with new data.
                app.Restart(newData: true);
            }
        }

        [Fact]
        public void AnAgendasTalksComeGroupedByDayAndATalkOpensItsDetails()
        {
            app.Start(typeof(EventScheduleActivity), i => i.PutExtra(EventScheduleActivity.EventIdArgument, 1L));
            // Headers use the long date pattern and are relative to today, so the expected days
            // are built the same way.
            string Day(int offset) => DateTime.Today.AddDays(offset).ToString("D");

            // The pills list the agenda's tracks; without a pick, talks from every track are
            // shown.
            Assert.Equal(new[] { "Main stage", "Workshops" }, Texts(Resource.Id.pill_text_view));
            Assert.Equal(new[] { Day(0), "Tendencias de la temporada", Day(1), "Sostenibilidad textil" }, Texts(Resource.Id.headerText, Resource.Id.talkTitle));
            // Picking pill 1 filters the talks to that track and uses its name as the screen
            // title.
            Item(Resource.Id.PillsRecyclerView, 1);
            Assert.Equal("Workshops", StandIn.ForegroundActivity.Title);
            Assert.Equal(new[] { Day(0), "Taller de patronaje" }, Texts(Resource.Id.headerText, Resource.Id.talkTitle));

            // Row 0 is the day header, so row 1 is the first talk.
            Item(Resource.Id.detail_recycler, 1);
            Assert.Equal("Taller de patronaje", Assert.IsType<TalkDetailsActivity>(StandIn.ForegroundActivity).Title);
            Assert.Equal(new[] { "Marta Ruiz", "Taller 2" }, Texts(Resource.Id.TalkSpeakerText, Resource.Id.TalkLocationText));
        }

        [Fact]
        public void ASingleAnswerSentThroughTheQuestionsLoaderChangesTheCountsTheQuestionShows()
        {
            app.LogIn();
            app.Start(typeof(TalkDetailsActivity), i => i.PutExtra(TalkDetailsActivity.TalkIdArgument, 101L));
            var questions = View<LinearLayout>(Resource.Id.TalkQuestionsList);
            Assert.Equal(new[] { "¿Qué tejido prefiere?", "¿Qué colores usará?", "¿Qué le gustaría ver el próximo año?", "¿Asistirá al taller?" },
                Enumerable.Range(0, questions.ChildCount).Select(i => ((TextView)questions.GetChildAt(i)).Text));

            var results = new LoaderResults();
            // InitLoader with no loader for id 9 calls OnCreateLoader above and returns the loader
            // it built.
            var loader = (QuestionsLoader)((FragmentActivity)StandIn.ForegroundActivity).SupportLoaderManager.InitLoader(9, null, results);
            // Each fetch waits for its own delivery by pumping, then unwraps the newest response.
            Question Fetch() { loader.FetchQuestion(1001); Pump(); return ((QuestionsLoader.Response<Question>)results.Responses.Last()).Response; }
            long Count(Question q, long answer) => q.PossibleAnswers.Single(a => a.Id == answer).UsageCount;
            var before = Fetch();
            // Sends answer 2 to question 1001; the response checked next must carry no exception.
            loader.SubmitSingleSelectionAnswer(2, 1001);
            Pump();
            Assert.Null(((QuestionsLoader.Response)results.Responses.Last()).Exception);
            var after = Fetch();
            // Only the chosen answer's count moves: if answer 2 had 4 uses before, it has 5 after,
            // while answer 1 keeps its count.
            Assert.Equal((Count(before, 1), Count(before, 2) + 1), (Count(after, 1), Count(after, 2)));
            // Once answered, the question records answer 2 as the user's choice and takes no
            // further answers.
            Assert.Equal((2L, false), (after.SelectedAnswers.Single(), after.UserCanAnswerQuestion));
            // As the question screen keeps it across a restart: written to a parcel and read back whole.
            var parcel = new Parcel();
            after.AsParcelable().WriteToParcel(parcel, ParcelableWriteFlags.None);
            var restored = ((ParcelableNorviMexQuestion)ParcelableNorviMexQuestion.GetCreator().CreateFromParcel(parcel)).PackedQuestion;
            Assert.Equal(after.PossibleAnswers.Select(a => (a.Text, a.UsageCount)), restored.PossibleAnswers.Select(a => (a.Text, a.UsageCount)));
            Assert.Equal((2L, after.DurationInMilliseconds), (restored.SelectedAnswers.Single(), restored.DurationInMilliseconds));

            // Answered, the question opened from the talk shows its results.
            questions.GetChildAt(0).PerformClick();
            Pump();
            // The chart's single data set has one bar per answer; its Y values, as whole numbers,
            // must match the usage counts in the same order.
            var bars = ((DataSet)View<BarChart>(Resource.Id.qf_bar_chart).Data.DataSets.Single()).Values.Select(e => (long)e.Y);
            Assert.Equal(after.PossibleAnswers.Select(a => a.UsageCount), bars);
        }

        [Fact]
        public void ASpeakerStartsAnInactiveQuestionOfHerTalk()
        {
            app.LogIn();
            var provider = ServiceLocator.Get<IQuestionsProvider>();
            try
            {
                app.Start(typeof(TalkDetailsActivity), i => i.PutExtra(TalkDetailsActivity.TalkIdArgument, 101L));
                // The fourth question, at index 3, is the inactive one.
                var inactive = (TextView)View<LinearLayout>(Resource.Id.TalkQuestionsList).GetChildAt(3);
                Assert.Equal("¿Asistirá al taller?", inactive.Text);
                inactive.PerformClick();
                Pump();
                Tap(Resource.Id.qf_admin_toggle_status);

                // Starting the question opens no dialog; the toggle acts at once.
                Assert.Null(StandIn.OpenDialog);
                var started = Wait(() => provider.GetQuestionAsync(1004));
                Assert.True(started.IsActive && started.StartDate.HasValue);
            }
            finally
            {
                // Disables question 1004 again so it is inactive for later runs.
                Wait(() => provider.DisableQuestionAsync(1004));
            }
        }

        [Fact]
        public void TheCountdownOfAQuestionOpenForMoreThanADayShowsAllItsHours()
        {
            // A new visitor with a unique email each run, so registration never collides with an
            // earlier account.
            var visitor = Wait(() => ServiceLocator.Get<IAuthenticationWorker>().RegisterAsync(
                new NorviMexRegistrationRequest("Luis Pérez", $"luis.{Guid.NewGuid():N}@example.com", Gender.Male, "Visitor2025!")));
            // Stores the new profile as the logged-in user without going through the login screen.
            Wait(() => ServiceLocator.Get<IAuthenticationStore>().ReplaceStoredProfileAsync(visitor));
            app.Start(typeof(TalkDetailsActivity), i => i.PutExtra(TalkDetailsActivity.TalkIdArgument, 104L));
            View<LinearLayout>(Resource.Id.TalkQuestionsList).GetChildAt(0).PerformClick();
            // The countdown never lets the app idle: run it briefly.
            StandIn.Pump(TimeSpan.FromSeconds(3));

            var question = Wait(() => ServiceLocator.Get<IQuestionsProvider>().GetQuestionAsync(1005));
            // Time left is start plus duration minus now.
            var left = question.StartDate.Value.AddMilliseconds(question.DurationInMilliseconds) - DateTime.Now;
            // The display is hours:minutes:seconds with hours not wrapped at a day, e.g. 26:10:05
            // for a little over 26 hours.
            var shown = Texts(Resource.Id.qf_expiration_time_display).Single().Split(':').Select(int.Parse).ToArray();
            Assert.True(left > TimeSpan.FromDays(1));
            // Allows the shown time to be up to 5 s above or 10 s below the computed one, covering
            // the time spent pumping and fetching.
            Assert.InRange((left - new TimeSpan(shown[0], shown[1], shown[2])).TotalSeconds, -5, 10);
        }

        [Fact]
        public void NotificationsAskForLoginThenListTheEventsNotifications()
        {
            OpenDetails(1);
            Tap(Resource.Id.eventViewNotificationsButton);
            // Logged out, the list is replaced by a login error.
            Assert.Equal(new[] { Str(Resource.String.notifications_user_needs_to_login_error) }, Texts(Resource.Id.error_text));

            app.LogIn();
            // Back to the details after logging in, so the button opens the list afresh.
            StandIn.Back();
            Pump();
            Tap(Resource.Id.eventViewNotificationsButton);
            Assert.Equal(new[] { "Bienvenida", "Cambio de sala" }, Texts(Resource.Id.notification_title_label));
        }

        [Fact]
        public void ASurveyIsForFollowersAndItsLastQuestionLeadsBackToTheEvent()
        {
            OpenDetails(1);
            // Row 2 of the details is the survey; without a follow it only shows a toast.
            Item(Resource.Id.eventDetailsList, 2);
            Assert.Equal(Str(Resource.String.event_details_must_be_subscribed_for_action), StandIn.LastToast);

            app.LogIn();
            // Answers question 1005 through the provider before the survey is opened.
            Wait(() => ServiceLocator.Get<IQuestionsProvider>().PostSingleAnswerSelectionAsync(1005, 9));
            StandIn.Back();
            OpenDetails(1);
            Item(Resource.Id.eventDetailsList, 2);
            Assert.Equal(new[] { "¿Cómo califica la feria?" }, Texts(Resource.Id.qf_title_1));
            // Refreshed, as the load may have ended before the screen's resume set the plain title.
            StandIn.OptionsMenu.PerformIdentifierAction(Resource.Id.qmenu_refresh, 0);
            Pump();
            // The survey has one question, so its only question is also the last.
            Assert.Equal("Question 1 of 1", StandIn.ForegroundActivity.Title);
            Tap(Resource.Id.qf_button_next);
            // Finishing the last question returns to event 1's details.
            Assert.Equal(new[] { "Expo Moda Textil" }, Texts(Resource.Id.eventDetailTitle));
        }
    }
}
