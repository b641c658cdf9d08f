/*
 * Both tests start a kernel wired to the SQLite cache, drive the contacts provider (and, in the
 * first, the subscription hook), then check the returned models. They also read counts straight
 * from the cache tables to see state the models don't show: rows waiting for upload or marked for
 * deletion. The raw reads go through the same connection the provider uses, so they see its writes
 * at once.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Ninject;
using NorviMex.Common.Caching.Synchronization.Hooks;
using NorviMex.Common.Configuration;
using NorviMex.Common.Configuration.Caching;
using NorviMex.Common.Caching;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Implementations;
using NorviMex.Common.DataListeners;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.Exceptions;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Tests.Support;
using Xunit;

namespace NorviMex.Common.Tests
{
    /// <summary>
    /// Contacts, notes and attachments through the contacts provider over the SQLite cache.
    /// </summary>
    public class ContactsCacheTests
    {
        /// <summary>
        /// Builds the kernel from the caching, utility, configuration, data provider and
        /// application modules for user "ana", and waits until it has started; each test calls it
        /// for its own kernel.
        /// </summary>
        private static async Task<StandardKernel> StartedKernelAsync() =>
            await TestKernel.StartedAsync(TestKernel.Create("ana", null, new SQLiteCachingModule(), new UtilityModule(),
                new ConfigurationModule(), new DataProvidersModule(), new ApplicationModule()));

        private static long Scalar(StandardKernel kernel, string sql, params object[] args) =>
            kernel.Get<ISQLiteConnectionProvider>().GetSQLiteConnection().ExecuteScalar<long>(sql, args);

        [Fact]
        public async Task ContactsAreKeptWithinTheEventAllowanceAndRemovalsWaitForTheSync()
        {
            var kernel = await StartedKernelAsync();
            var contacts = kernel.Get<IContactsProvider>();
            var hook = kernel.GetAll<IEventSubscriptionsChangeListener>().OfType<ContactsCacheSubscriptionHook>().Single();

            // Subscribing through the hook is what creates the event's manifest; it starts
            // unlimited with no contacts used.
            await hook.OnUserSubscribedToEventAsync(new NorviMexEvent { Id = 5, Name = "Expo Moda" });
            var manifest = (await contacts.GetEventContactsManifestsAsync()).Single();
            Assert.Equal((5L, "Expo Moda", EventContactsManifest.UnlimitedContacts, 0), (manifest.EventId, manifest.EventName, manifest.ContactsAllowance, manifest.UsedContacts));

            // Lowers the allowance to 1 directly in the table, so of the two contacts added next
            // the first is within it and the second is not.
            kernel.Get<ISQLiteConnectionProvider>().GetSQLiteConnection().Execute("UPDATE CachedEventContactManifests SET ContactsAllowance = 1");
            await contacts.GetOrCreateContactAsync(5, "luis", "Luis Pérez");
            await contacts.CreateOrUpdateContactAsync(5, "marta", "Marta Ruiz", 4);

            var listed = (await contacts.GetContactsForEventAsync(5)).ToList();
            Assert.Equal(new[] { ("luis", true), ("marta", false) }, listed.Select(c => (c.Username, c.IsWithinAllowance)));
            Assert.Equal(4, (await contacts.GetContactAsync(5, "marta")).Rating);
            // The search text differs in case and accent from the stored name, and the test still
            // expects that contact to match.
            Assert.Equal(new[] { "luis" }, (await contacts.GetContactsForEventAsync(5, "PEREZ")).Select(c => c.Username));
            Assert.Equal(2, (await contacts.GetEventContactsManifestsAsync()).Single().UsedContacts);
            // New contacts are only cached locally; none counts as uploaded yet.
            Assert.Equal(0, Scalar(kernel, "SELECT COUNT(*) FROM CachedNorviMexContacts WHERE UploadedToServer = 1"));

            // Removal hides the contact and frees its allowance slot, but its row stays in the
            // cache with MarkedForDeletion = 1, checked below.
            await contacts.RemoveContactAsync(5, "luis");
            Assert.Equal(new[] { "marta" }, (await contacts.GetContactsForEventAsync(5)).Select(c => c.Username));
            Assert.Equal(1, (await contacts.GetEventContactsManifestsAsync()).Single().UsedContacts);
            Assert.Equal(1, Scalar(kernel, "SELECT COUNT(*) FROM CachedNorviMexContacts WHERE ContactUsername = ? AND MarkedForDeletion = 1", "luis"));
            await Assert.ThrowsAsync<ResourceNotFoundException>(() => contacts.GetContactAsync(5, "luis"));

            // After unsubscribing, the event's manifest is still listed.
            await hook.OnUserUnsubscribedFromEventAsync(new NorviMexEvent { Id = 5, Name = "Expo Moda" });
            Assert.Single(await contacts.GetEventContactsManifestsAsync());
        }

        [Fact]
        public async Task NotesKeepTextRemindersAndAttachmentsUntilDeleted()
        {
            var kernel = await StartedKernelAsync();
            var contacts = kernel.Get<IContactsProvider>();
            await contacts.GetOrCreateContactAsync(5, "luis", "Luis Pérez");

            var note = await contacts.CreateNoteAsync(5, "luis");
            var reminder = new DateTime(2030, 5, 1, 10, 0, 0);
            // Notes are rebuilt whole to update them: the id, creation date and attachments are
            // passed through unchanged.
            await contacts.UpdateNoteAsync(new Note(note.Id, note.CreationDate, "Wants samples", note.Attachments, true, reminder));
            await contacts.AddAttachmentToNoteAsync(note.Id, "card.jpg", NoteAttachmentType.Image);

            var stored = await contacts.GetNoteAsync(note.Id);
            Assert.Equal(("Wants samples", true, (DateTime?)reminder), (stored.TextContent, stored.HasReminder, stored.ReminderDate));
            Assert.Equal(new[] { ("card.jpg", NoteAttachmentType.Image) }, stored.Attachments.Select(a => (a.Filename, a.Type)));
            Assert.Equal(new[] { note.Id }, (await contacts.GetNotesForContactAsync(5, "luis")).Select(n => n.Id));
            // The added attachment counts as present on the client and not yet uploaded.
            Assert.Equal(1, Scalar(kernel, "SELECT COUNT(*) FROM CachedContactNoteAttachments WHERE ExistsOnClient = 1 AND UploadedToServer = 0"));

            Assert.Empty((await contacts.RemoveAttachmentFromNoteAsync(note.Id, "card.jpg")).Attachments);
            // Deleting keeps the note's row, flagged MarkedForDeletion, while listing for the
            // contact no longer returns it.
            await contacts.DeleteNote(note.Id);
            Assert.Empty(await contacts.GetNotesForContactAsync(5, "luis"));
            Assert.Equal(1, Scalar(kernel, "SELECT COUNT(*) FROM CachedContactNotes WHERE MarkedForDeletion = 1"));
        }
    }
}
