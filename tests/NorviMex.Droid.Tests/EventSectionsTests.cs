/*
 * Drives the app's screens in-process through AppFixture and checks what the views and worker
 * fragments show. The fixture is shared by the app collection and reset in each test's
 * constructor. A test starts an activity, acts with Tap or a menu action, and calls Pump before
 * reading views. The exhibitors test first logs in and waits for a data synchronization, so the
 * cache holds event 1's exhibitors before the screen opens. The video, media and news tests open
 * event details from the home list. The album test builds its worker directly, and the last two
 * call PublicationDateHelper and FlagIconCache directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Widget;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Activities.Contents;
using NorviMex.Droid.Adapters.ViewHolders.Utility;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Tests.Support;
using NorviMex.Droid.WorkerFragments;
using Xunit;
using static NorviMex.Droid.Tests.Support.AppFixture;

namespace NorviMex.Droid.Tests
{
    /// <summary>
    /// The sections of an event: the exhibitors screen over the synchronized cache, a gallery album's pages, videos,
    /// media, news, app info, and the rules their lists rest on (publication dates, flag icons).
    /// </summary>
    [Collection(AppCollection.Name)]
    public class EventSectionsTests
    {
        private readonly AppFixture app;

        public EventSectionsTests(AppFixture app)
        {
            this.app = app;
            // xUnit builds a new instance per test, so every test begins from a reset app.
            app.Reset();
        }

        /// <summary>Logs the seed user in and runs the app's data synchronization (which brings event 1's exhibitors).</summary>
        private void LogInAndSync()
        {
            app.LogIn();
            var sync = ServiceLocator.Get<ICacheSynchronizationInvoker>().InvokeDataSynchronizationAsync();
            // Blocks until the synchronization task completes, so the cache is filled before the
            // screen opens.
            Wait(() => sync);
        }

        [Fact]
        public void ExhibitorsAreFilteredByTextAndPavilionAndAMarkedInterestIsKept()
        {
            LogInAndSync();
            // The event id goes in as a long extra.
            app.Start(typeof(EventExhibitorsActivity), intent => intent.PutExtra(EventExhibitorsActivity.EventIdArgument, 1L));
            var screen = Assert.IsType<EventExhibitorsActivity>(StandIn.ForegroundActivity);
            var worker = screen.GetExhibitorsWorkerFragment();
            var repository = ServiceLocator.Get<IExhibitorsRepository>();
            // The pavilion's id comes from the cache by name instead of being fixed in the test.
            int pavilionB = Wait(() => repository.GetPavilionsForEventAsync(1)).Single(p => p.Name == "Pabellón B").Id;

            // Runs one filter through the worker, pumps, then blocks for the first list the
            // Exhibitors stream gives and returns its names in list order.
            string[] Fetch(ExhibitorsFilterRequest filter)
            {
                worker.FetchExhibitors(filter);
                Pump();
                return worker.Exhibitors.FirstAsync().Wait().Select(e => e.Name).ToArray();
            }

            // Upper-case text still matches, so the text filter ignores case; the other filter
            // arguments are left null.
            Assert.Equal(new[] { "Botones del Bajío" }, Fetch(new ExhibitorsFilterRequest(1, "BOTONES", null, null, null)));
            Assert.Equal(new[] { "Denim Norte" }, Fetch(new ExhibitorsFilterRequest(1, null, pavilionB, null, null)));

            // After the pavilion filter exactly one exhibitor is listed; Single throws otherwise.
            var denim = worker.Exhibitors.FirstAsync().Wait().Single();
            screen.OnExhibitorInterestToggleRequested(denim);
            Pump();
            Assert.True(denim.HasUserInterest);
            // The interest is kept both on the shown object and in the repository, under company
            // 603.
            Assert.Equal(new[] { 603L }, Wait(() => repository.GetUserInterestExhibitors(1)).Select(e => e.CompanyId));
            Tap(Resource.String.Interests, text: true);
            // The Interests tab then lists only the marked exhibitor.
            Assert.Equal(new[] { "Denim Norte" }, Visible().OfType<TextView>().Where(v => v.Id == Resource.Id.exhibitorName).Select(v => v.Text));
        }

        /// <summary>
        /// Texts of the visible TextViews with the given id, in the order Visible returns them.
        /// </summary>
        private static string[] Texts(int id) => Visible().OfType<TextView>().Where(v => v.Id == id).Select(v => v.Text).ToArray();

        /// <summary>Opens Expo Moda Textil's details from the home, as the host's <c>item public_list 1</c> does.</summary>
        private void OpenDetailsFromTheHome()
        {
            app.Start(typeof(EventsActivity));
            // Clicks the second child of the public list, then pumps so the details screen is
            // showing.
            View<RecyclerView>(Resource.Id.public_list).GetChildAt(1).PerformClick();
            Pump();
        }

        [Fact]
        public void TheDetailsListTheEventsVideos()
        {
            OpenDetailsFromTheHome();
            Tap(Resource.Id.eventVideosButton);

            Assert.IsType<EventVideosActivity>(StandIn.ForegroundActivity);
            Assert.Equal(new[] { "Opening" }, Texts(Resource.Id.headline_label));
        }

        [Fact]
        public void TheMediaPillsSwitchFromTheGalleryToTheVideos()
        {
            OpenDetailsFromTheHome();
            Tap(Resource.String.nav_media, text: true);
            Assert.Equal(new[] { "Gallery", "Videos" }, Texts(Resource.Id.pill_text_view));
            Assert.Equal(new[] { "Primer día" }, Texts(Resource.Id.name_label));

            // The second pill switches the media section from the gallery to the videos.
            View<RecyclerView>(Resource.Id.PillsMediaRecyclerView).GetChildAt(1).PerformClick();
            Pump();
            Assert.Equal(new[] { "Opening" }, Texts(Resource.Id.headline_label));
        }

        [Fact]
        public void TheNewsListTheEventsItemsAndAnItemOpensWithItsText()
        {
            OpenDetailsFromTheHome();
            Tap(Resource.Id.eventNewsButton);
            Assert.Equal(new[] { "Record attendance", "New hall opens" }, Texts(Resource.Id.headline_label));

            // Opening the second news item sets the screen's title to its headline and shows its
            // body text.
            View<RecyclerView>(Resource.Id.news_list).GetChildAt(1).PerformClick();
            Pump();
            Assert.Equal("New hall opens", StandIn.ForegroundActivity.Title);
            Assert.Contains("Hall B is open.", Visible().OfType<TextView>().Select(v => v.Text));
        }

        [Fact]
        public void AppInfoFromTheHomesMenuShowsTheVersionAndTheLicenses()
        {
            app.Start(typeof(EventsActivity));
            // Fires the About item of the home's options menu by id.
            StandIn.OptionsMenu.PerformIdentifierAction(Resource.Id.AboutNorviMexMenuItem, 0);
            Pump();
            Assert.IsType<AppInfoActivity>(StandIn.ForegroundActivity);
            // Exactly one version label is shown, and its text is not empty.
            Assert.NotEmpty(Texts(Resource.Id.app_version).Single());

            Tap(Resource.Id.licenses);
            Assert.Contains(Visible().OfType<TextView>(), v => v.Text.Contains("Ninject: Apache License 2.0"));
        }

        [Fact]
        public void AnAlbumsPicturesArrivePageByPageThroughTheGalleryWorker()
        {
            Pump();
            // The worker is created directly, not through an activity, and asked for event 1,
            // album 501.
            var worker = new GalleryDetailWorkerFragment();
            var pages = new List<AlbumImagesPage>();
            var faults = new List<Exception>();
            worker.GetAlbumPagesStream(1, 501).DataStream.Subscribe(pages.Add);
            Pump();
            // Two requests for the next page before either answers deliver it once.
            worker.FetchNextAlbumPage();
            worker.FetchNextAlbumPage();
            Pump();

            // Joins the pages with a | between them and drops the trailing one. Two pictures on
            // the first page and one on the second give [a, b, |, c, |], which becomes four
            // entries.
            Assert.Equal(new[] { "Entrada", "Pasarela", "|", "Pabellón A" }, pages.SelectMany(p => p.Images.Select(i => i.Description).Append("|")).SkipLast(1));
            // The first page is not marked last; the second is.
            Assert.Equal(new[] { false, true }, pages.Select(p => p.IsLast));

            worker.GetAlbumPagesStream(1, 999).FaultsStream.Subscribe(faults.Add);
            Pump();
            // Album 999 gives exactly one fault.
            Assert.Single(faults);
            // Albums opened one after another while their first pages are on the way: the last gets only its own page.
            worker.GetAlbumPagesStream(1, 501);
            worker.GetAlbumPagesStream(1, 999);
            var last = worker.GetAlbumPagesStream(1, 501);
            pages.Clear();
            faults.Clear();
            last.DataStream.Subscribe(pages.Add);
            last.FaultsStream.Subscribe(faults.Add);
            Pump();
            // One page and no fault: the earlier 501 and 999 requests deliver nothing to the last
            // stream.
            Assert.Equal((1, 0), (pages.Count, faults.Count));
        }

        [Fact]
        public void PublicationDatesReadAsMinutesOrHoursAgoUntilADayHasPassed()
        {
            var context = Android.App.Application.Context;
            // Formats a moment that lies the given span before now.
            string Ago(TimeSpan span) => PublicationDateHelper.GetPublicationDateOffsetString(context, DateTime.Now - span);

            // Below one minute the text still reads one minute. Above that the count is truncated:
            // 5.5 minutes gives 5, 119 minutes gives 1 hour, and 23.9 hours gives 23.
            Assert.Equal("1 minute ago", Ago(TimeSpan.FromSeconds(10)));
            Assert.Equal("5 minutes ago", Ago(TimeSpan.FromMinutes(5.5)));
            Assert.Equal("1 hour ago", Ago(TimeSpan.FromMinutes(119)));
            Assert.Equal("23 hours ago", Ago(TimeSpan.FromHours(23.9)));
            var twoDaysAgo = DateTime.Now.AddDays(-2);
            // Two days back, the string is the date itself in the culture's full date and time
            // pattern, "F".
            Assert.Equal(twoDaysAgo.ToString("F"), PublicationDateHelper.GetPublicationDateOffsetString(context, twoDaysAgo));
        }

        [Fact]
        public void FlagIconsAreCachedByLowerCaseCodeAndUnknownCodesShareTheFallback()
        {
            var flags = new FlagIconCache(Android.App.Application.Context);

            var mexico = flags.GetFlagIcon("MX");
            var unknown = flags.GetFlagIcon("ZZ");

            Assert.NotNull(mexico);
            // A lower-case code returns the same cached instance as its upper-case form.
            Assert.Same(mexico, flags.GetFlagIcon("mx"));
            Assert.NotNull(unknown);
            Assert.NotSame(mexico, unknown);
            // A null code gets the same fallback instance as an unknown code.
            Assert.Same(unknown, flags.GetFlagIcon(null));
        }
    }
}
