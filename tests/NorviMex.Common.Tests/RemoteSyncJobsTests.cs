/*
 * Runs the cache synchronization against the web service shared by the service collection and
 * checks what ends up in SQLite and in the file folder. Each kernel comes from RemoteKernel with a
 * fresh temporary folder. A second kernel signed in to the same account (the tablet) therefore
 * starts with an empty cache and can only learn what the first kernel (the phone) sent to the
 * server. SynchronizeDataAsync carries contacts, notes, exhibitors and ads, and
 * SynchronizeFilesAsync carries the files that note attachments name. The tests that add contacts
 * and notes sign up a new visitor first.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Ninject;
using NorviMex.Common.Caching;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Tests.Support;
using Xunit;

namespace NorviMex.Common.Tests
{
    /// <summary>
    /// The data and file syncs between the SQLite cache and the replacement web service, and the
    /// file transfers they use.
    /// </summary>
    [Collection(ServiceCollection.Name)]
    public class RemoteSyncJobsTests
    {
        /// <summary>
        /// Reads a stream to its end and disposes it, so callers can pass a download or file stream
        /// straight in. A null stream, which GetReadableFileStream returns for a missing file, gets
        /// past the using but throws at CopyToAsync, so the test fails there.
        /// </summary>
        private static async Task<byte[]> ReadAllAsync(Stream stream)
        {
            using (stream)
            using (var copy = new MemoryStream())
            {
                await stream.CopyToAsync(copy);
                return copy.ToArray();
            }
        }

        [Fact]
        public async Task ContactsAndNotesTravelBothWaysInTheDataSync()
        {
            // A newly registered visitor, so the account starts with no contacts on the server.
            var phone = await RemoteKernel.NewVisitorAsync();
            var contacts = phone.Get<IContactsProvider>();
            await contacts.GetOrCreateContactAsync(1, "luis.prado", "Luis Prado");
            var note = await contacts.CreateNoteAsync(1, "luis.prado");
            await contacts.UpdateNoteAsync(new Note(note.Id, note.CreationDate, "Wants samples", note.Attachments, false, null));
            // Adds the seed account's profile as a contact of event 1; its AssociatedNote should
            // come back as that contact's note.
            await phone.Get<IPersonsProvider>().AddPersonToContactsAsync(
                new NorviMexProfile { Username = RemoteKernel.Username, Name = "Ana López", AssociatedNote = "Met at the runway" }, 1);

            await phone.Get<ICacheSyncController>().SynchronizeDataAsync();

            // Usernames are sorted before comparing, so the order the provider returns does not
            // matter.
            Assert.Equal(new[] { "ana.lopez", "luis.prado" }, (await contacts.GetContactsForEventAsync(1)).Select(c => c.Username).OrderBy(u => u));
            Assert.Equal("Met at the runway", (await contacts.GetNotesForContactAsync(1, RemoteKernel.Username)).Single().TextContent);
            Assert.True((await contacts.GetContactAsync(1, RemoteKernel.Username)).HasIdentity);

            // A second kernel with its own fresh folder signs in as the visitor. The phone's
            // cached profile gives the username, and the password is RemoteKernel.Password, the
            // one NewVisitorAsync registered with.
            var tablet = await RemoteKernel.SignedInAsync(phone.Get<IAuthenticationStore>().CachedProfile.Username);
            await tablet.Get<ICacheSyncController>().SynchronizeDataAsync();
            // The tablet's cache was empty, so the edited note text can only have come from the
            // server.
            Assert.Equal(new[] { "Wants samples" }, (await tablet.Get<IContactsProvider>().GetNotesForContactAsync(1, "luis.prado")).Select(n => n.TextContent));
        }

        [Fact]
        public async Task ExhibitorsAndAdsAreCachedAndANotModifiedAnswerKeepsThem()
        {
            var kernel = await RemoteKernel.SignedInAsync();
            var sync = kernel.Get<ICacheSyncController>();
            var exhibitors = kernel.Get<IExhibitorsRepository>();
            var connection = kernel.Get<ISQLiteConnectionProvider>().GetSQLiteConnection();
            // Folds the exhibitor names, pavilion names, ad image URLs and the row counts of both
            // cache logs into one string. One Assert.Equal then covers the whole cached state, and
            // a second sync that rewrote or re-logged anything would change it. Names and URLs are
            // sorted; pavilions keep the repository's order.
            async Task<string> CachedAsync() => string.Join(" | ",
                string.Join(", ", (await exhibitors.GetExhibitorsForEventAsync(1)).Select(e => e.Name).OrderBy(n => n)),
                string.Join(", ", (await exhibitors.GetPavilionsForEventAsync(1)).Select(p => p.Name)),
                string.Join(", ", (await exhibitors.GetAdvertisementsAsync(1)).Select(a => a.ImageUrl).OrderBy(u => u)),
                connection.ExecuteScalar<int>("SELECT COUNT(*) FROM ExhibitorsDataCacheLog"), connection.ExecuteScalar<int>("SELECT COUNT(*) FROM AdvertisementsDataCacheLog"));

            await sync.SynchronizeDataAsync();
            var cached = await CachedAsync();
            // The exhibitor and ad syncs each log the event once.
            Assert.Equal("Botones del Bajío, Denim Norte, Hilados Andinos | Pabellón A, Pabellón B | https://img.example/ad1.png, https://img.example/ad2.png | 1 | 1", cached);
            // Exhibitor 602 is cached with its products, in this order.
            Assert.Equal(new[] { "Buttons", "Zips" }, (await exhibitors.GetExhibitorAsync(1, 602)).Products.Select(p => p.Name.ToString()));

            // Nothing changed on the server, so both syncs answer 304 and leave the cache and its log as they were.
            await sync.SynchronizeDataAsync();
            Assert.Equal(cached, await CachedAsync());
        }

        [Fact]
        public async Task AnUploadedFileCanBeDownloaded()
        {
            // Signs in to the seed account; the random file name keeps uploads from separate runs
            // apart.
            var files = (await RemoteKernel.SignedInAsync()).Get<IFileProvider>();
            var content = Encoding.UTF8.GetBytes("Tarjeta de Ana López " + Guid.NewGuid());
            var name = Guid.NewGuid().ToString("N") + " card.jpg";

            var uploaded = await files.UploadFileAsync(new MemoryStream(content), name, FileContainer.ProfileImages);

            // The service keeps the given name, space included, as the generated filename.
            Assert.Equal(name, uploaded.GeneratedFilename);
            Assert.Equal(content, await ReadAllAsync(await files.DownloadFileAsStreamAsync(uploaded.GeneratedFilename, FileContainer.ProfileImages)));
            // Containers are separate: the same name is not found in NoteAttachments, and the
            // download reports that as HttpRequestException.
            await Assert.ThrowsAsync<HttpRequestException>(() => files.DownloadFileAsStreamAsync(name, FileContainer.NoteAttachments));
        }

        [Fact]
        public async Task NoteAttachmentsTravelInTheFileSync()
        {
            var phone = await RemoteKernel.NewVisitorAsync();
            var contacts = phone.Get<IContactsProvider>();
            await contacts.GetOrCreateContactAsync(1, "luis.prado", "Luis Prado");
            var note = await contacts.CreateNoteAsync(1, "luis.prado");
            var content = Encoding.UTF8.GetBytes("audio " + Guid.NewGuid());
            var name = Guid.NewGuid().ToString("N") + ".m4a";
            // The audio bytes exist only in the phone's file folder until a file sync sends them.
            await phone.Get<IFileRepository>().StoreFileAsync(content, name);
            await contacts.AddAttachmentToNoteAsync(note.Id, name, NoteAttachmentType.Audio);

            // Files are synchronized before the data that carries the note naming them.
            await phone.Get<ICacheSyncController>().SynchronizeFilesAsync();
            await phone.Get<ICacheSyncController>().SynchronizeDataAsync();

            var tablet = await RemoteKernel.SignedInAsync(phone.Get<IAuthenticationStore>().CachedProfile.Username);
            await tablet.Get<ICacheSyncController>().SynchronizeDataAsync();
            Assert.Equal(name, (await tablet.Get<IContactsProvider>().GetNotesForContactAsync(1, "luis.prado")).Single().Attachments.Single().Filename);
            // A data sync brings the attachment's name but not its bytes.
            Assert.False(tablet.Get<IFileRepository>().FileExists(name));
            await tablet.Get<ICacheSyncController>().SynchronizeFilesAsync();
            // Only the file sync puts the bytes in the tablet's folder, and they match what the
            // phone stored.
            Assert.Equal(content, await ReadAllAsync(tablet.Get<IFileRepository>().GetReadableFileStream(name)));
        }
    }
}
