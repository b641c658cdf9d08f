/*
 * Checks the jobs that run against local storage alone, with every service taken from a Ninject
 * kernel built by one helper from the SQLite caching, utility, configuration, data provider,
 * business logic and application modules. Most tests first start the kernel through
 * TestKernel.StartedAsync, which creates the schema and its MigrationHistory table before the
 * repositories and caches are read. The migration test builds a second kernel on the first
 * platform's folder, so the second start meets the storage the first left behind. The other tests
 * each get a fresh kernel and seed their own rows or inputs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Ninject;
using NorviMex.Common.Application;
using NorviMex.Common.Application.Components.Models;
using NorviMex.Common.BusinessLogic;
using NorviMex.Common.Caching;
using NorviMex.Common.Configuration;
using NorviMex.Common.Configuration.Caching;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Tests.Support;
using NorviMex.Common.Utility;
using Xunit;

namespace NorviMex.Common.Tests
{
    /// <summary>
    /// The library's jobs that need no server, through the classes as its modules bind them.
    /// </summary>
    public class OfflineJobsTests
    {
        /// <summary>
        /// Every test takes its kernel from here, so all of them see the same module bindings. A
        /// test that passes its own platform module can read that module's Folder afterwards and
        /// reuse it.
        /// </summary>
        private static StandardKernel SQLiteKernel(string username = "ana", TestPlatformModule platform = null) =>
            TestKernel.Create(username, platform, new SQLiteCachingModule(), new UtilityModule(), new ConfigurationModule(),
                new DataProvidersModule(), new BusinessLogicModule(), new ApplicationModule());

        [Fact]
        public async Task CachingStrategyRunsTheMigrationsOnceAcrossStarts()
        {
            var platform = new TestPlatformModule();
            var first = await TestKernel.StartedAsync(SQLiteKernel(platform: platform));
            // Reads the date of the one migration recorded by the first start; the second start
            // must leave this value as it is.
            var history = first.Get<ISQLiteConnectionProvider>().GetSQLiteConnection()
                .ExecuteScalar<long>("SELECT ApplicationDate FROM MigrationHistory");

            // The new platform module is given the first one's folder, so the second kernel starts
            // on the storage the first one left.
            var second = await TestKernel.StartedAsync(SQLiteKernel(platform: new TestPlatformModule(platform.Folder)));
            var connection = second.Get<ISQLiteConnectionProvider>().GetSQLiteConnection();

            // A single history row with an unchanged date shows that the second start neither ran
            // the migrations again nor rewrote the recorded one.
            Assert.Equal(1, connection.ExecuteScalar<int>("SELECT COUNT(*) FROM MigrationHistory"));
            Assert.Equal(history, connection.ExecuteScalar<long>("SELECT ApplicationDate FROM MigrationHistory"));
        }

        [Fact]
        public async Task ApplicationStartInitializesTheCachesThenTheComponentsAndStopDisposesThem()
        {
            var kernel = SQLiteKernel();
            var component = new RecordingComponent();
            // A constant binding makes this recorder one of the IApplicationComponent instances
            // that the application delegate resolves.
            kernel.Bind<IApplicationComponent>().ToConstant(component);
            var application = kernel.Get<IApplicationDelegate>();

            // The start call is not awaited, so the test waits on the recorder's completion source
            // instead; WaitAsync throws a TimeoutException if InitializeAsync is not reached
            // within 10 s.
            application.OnApplicationStarting();
            await component.Initialized.Task.WaitAsync(TimeSpan.FromSeconds(10));
            // By the time the component has been initialized, the cache has already recorded its
            // migration.
            Assert.Equal(1, kernel.Get<ISQLiteConnectionProvider>().GetSQLiteConnection().ExecuteScalar<int>("SELECT COUNT(*) FROM MigrationHistory"));

            application.OnApplicationStopping();
            await component.Disposed.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        /// <summary>
        /// Records which lifecycle calls arrived by completing one TaskCompletionSource per call.
        /// </summary>
        private class RecordingComponent : IApplicationComponent
        {
            public TaskCompletionSource<bool> Initialized { get; } = new TaskCompletionSource<bool>();
            public TaskCompletionSource<bool> Disposed { get; } = new TaskCompletionSource<bool>();
            public string Name => "recording";
            /// <summary>
            /// TrySetResult returns false rather than throwing on a second call, so a repeated
            /// initialization does not fault.
            /// </summary>
            public Task InitializeAsync() => Task.FromResult(Initialized.TrySetResult(true));
            public Task DisposeAsync() => Task.FromResult(Disposed.TrySetResult(true));
        }

        [Fact]
        public async Task ExhibitorsAreListedFilteredAndMarked()
        {
            var kernel = await TestKernel.StartedAsync(SQLiteKernel());
            var connection = kernel.Get<ISQLiteConnectionProvider>().GetSQLiteConnection();
            // In a fresh table these two rows get ids 1 and 2, which the exhibitor rows below use
            // as PavilionId.
            connection.Execute("INSERT INTO ExhibitionPavilions (EventId, PavilionName) VALUES (5, 'Hall A'), (5, 'Hall B')");
            foreach (var (company, name, pavilion, country) in new[] { (1L, "Textiles Norte", 1L, "MX"), (2L, "Calzado Sur", 1L, "ES"), (3L, "Tejidos Finos", 2L, "MX") })
            {
                // The values are bound in order to the question marks; each exhibitor belongs to
                // event 5.
                connection.Execute("INSERT INTO Exhibitors (CompanyId, EventId, Name, PavilionId, CountryCode, Universe) VALUES (?, 5, ?, ?, ?, 'Hogar')", company, name, pavilion, country);
                connection.Execute("INSERT INTO ExhibitorPhoneNumbers (CompanyId, EventId, PhoneNumber) VALUES (?, 5, '555')", company);
            }
            var repository = kernel.Get<IExhibitorsRepository>();

            Assert.Equal(3, (await repository.GetExhibitorsForEventAsync(5)).Count());
            Assert.Equal(new[] { "Hall A", "Hall B" }, (await repository.GetPavilionsForEventAsync(5)).Select(p => p.Name));
            // "TEXTIL" matches "Textiles Norte" but not "Tejidos Finos", so the name filter
            // ignores case and only needs part of the name.
            Assert.Equal(new[] { "Textiles Norte" }, (await repository.GetFilteredExhibitorsAsync(new ExhibitorsFilterRequest(5, "TEXTIL", null, null, null))).Select(e => e.Name));
            // The third argument filters by pavilion: only company 3 is in pavilion 2.
            Assert.Equal(new[] { 3L }, (await repository.GetFilteredExhibitorsAsync(new ExhibitorsFilterRequest(5, null, 2, null, null))).Select(e => e.CompanyId));
            // The country filter keeps companies 1 and 3, the two with "MX".
            Assert.Equal(new[] { 1L, 3L }, (await repository.GetFilteredExhibitorsAsync(new ExhibitorsFilterRequest(5, null, null, "MX", null))).Select(e => e.CompanyId));

            await repository.MarkUserInterestAsync(2, 5, 7, true);
            // Marking the same interest twice must not add a second entry, because the list below
            // must contain company 2 only once.
            await repository.MarkUserInterestAsync(2, 5, 7, true);
            Assert.True((await repository.GetExhibitorAsync(5, 2)).HasUserInterest);
            Assert.Equal(new[] { 2L }, (await repository.GetUserInterestExhibitors(5)).Select(e => e.CompanyId));

            // A false flag removes the interest that the two earlier calls set.
            await repository.MarkUserInterestAsync(2, 5, 7, false);
            Assert.False((await repository.GetExhibitorAsync(5, 2)).HasUserInterest);
            // An unknown company raises ResourceNotFoundException instead of returning null.
            await Assert.ThrowsAsync<ResourceNotFoundException>(() => repository.GetExhibitorAsync(5, 99));
        }

        [Fact]
        public async Task BeaconPayloadsAreKeptOncePerBeaconAndShownOncePerUser()
        {
            var kernel = await TestKernel.StartedAsync(SQLiteKernel());
            var cache = kernel.Get<IBeaconPayloadsCache>();
            // A fresh GUID keeps this beacon apart from any other stored beacon.
            var beacon = Guid.NewGuid();
            // All payloads share the same beacon info and differ only in their content.
            BeaconNotification Payload(string content) =>
                new BeaconNotification("Welcome", content, "http://example.org", new BeaconNotification.BeaconInfo(1, 2, beacon));

            await cache.StoreBeaconPayloadsAsync(new[] { Payload("first") }, 5);
            // Storing again for the same beacon and event replaces the first payload: one UUID
            // stays listed, and its content is "second".
            await cache.StoreBeaconPayloadsAsync(new[] { Payload("second") }, 5);

            Assert.Equal(new[] { beacon }, await cache.GetBeaconUuidsForEventId(5));
            Assert.Equal("second", (await cache.GetBeaconPayloadForId(beacon, 5)).Content);
            // The payload is kept per event, so the same beacon is not found under event 6.
            await Assert.ThrowsAsync<ResourceNotFoundException>(() => cache.GetBeaconPayloadForId(beacon, 6));

            Assert.True(await cache.EventHasUndeliveredPayloadsAsync("ana", 5));
            await cache.MarkBeaconAsShownToUser("ana", 5, beacon);
            Assert.True(await cache.HasBeaconPaylodBeenShownToUser("ana", 5, beacon));
            Assert.False(await cache.EventHasUndeliveredPayloadsAsync("ana", 5));
            // Being shown is tracked per user: "luis" still has the payload pending after "ana"
            // has seen it.
            Assert.True(await cache.EventHasUndeliveredPayloadsAsync("luis", 5));
        }

        [Fact]
        public void InputIsValidated()
        {
            var validator = SQLiteKernel().Get<IInputValidator>();

            Assert.True(validator.IsValidEmail("ana.lopez@example.com"));
            Assert.False(validator.IsValidEmail("ana.lopez@"));
            // A null address returns false instead of throwing.
            Assert.False(validator.IsValidEmail(null));
            Assert.Equal(PasswordValidationStatus.Valid, validator.IsValidPassword("abcdefg"));
            // Seven characters pass and six do not, so seven is the shortest valid password.
            Assert.Equal(PasswordValidationStatus.MinimumLengthNotMet, validator.IsValidPassword("abcdef"));
        }

        [Fact]
        public void JsonCodecReadsAndWritesTheServiceVocabulary()
        {
            var kernel = SQLiteKernel();
            var codec = kernel.Get<IJsonCodec>();
            var converter = kernel.Get<IDateTimeZoneConverter>();

            // The JSON uses camelCase names: fullName fills Name, and each role string becomes one
            // flag of NorviMexRoles.
            var profile = codec.DeserializeObject<NorviMexProfile>(
                "{\"username\":\"ana\",\"fullName\":\"Ana\",\"roles\":[\"ATTENDEE\",\"ADMIN\"],\"tokenExpirationDate\":86400000}");
            Assert.Equal("Ana", profile.Name);
            Assert.Equal(NorviMexRoles.Attendee | NorviMexRoles.Admin, profile.Roles);
            // 86400000 ms after the Unix epoch is one day, 1970-01-02. The profile holds that
            // moment in local time, so converting it back to UTC gives the exact date.
            Assert.Equal(new DateTime(1970, 1, 2), converter.ConvertFromLocalToUTCTime(profile.TokenExpirationDate));

            // Reparsing the output as a JObject lets the test read the raw written values.
            var written = codec.DeserializeObject<Newtonsoft.Json.Linq.JObject>(codec.SerializeObject(profile));
            Assert.Equal(86400000L, (long)written["tokenExpirationDate"]);
            Assert.Equal(new[] { "ATTENDEE", "ADMIN" }, written["roles"].Values<string>());
            // A profile with no roles is written as an array holding one empty string, not as an
            // empty array.
            Assert.Equal(new[] { "" }, codec.DeserializeObject<Newtonsoft.Json.Linq.JObject>(codec.SerializeObject(new NorviMexProfile()))["roles"].Values<string>());

            // The title is an object with one entry per language; ToString without an argument
            // returns the English text.
            var agenda = codec.DeserializeObject<Agenda>("{\"id\":1,\"title\":{\"en\":\"Main stage\",\"es\":\"Escenario\"},\"creationDate\":0}");
            Assert.Equal("Main stage", agenda.Title.ToString());
            Assert.Equal("Escenario", agenda.Title.ToString(SupportedLanguage.Spanish));
            // An Agenda can be read but not written; serializing it throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => codec.SerializeObject(agenda));
            // A date that is not a number cannot be read; any exception type satisfies this check.
            Assert.ThrowsAny<Exception>(() => codec.DeserializeObject<NorviMexProfile>("{\"tokenExpirationDate\":\"yesterday\"}"));
        }
    }
}
