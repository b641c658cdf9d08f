/*
 * Serves contacts and notes for the signed-in user by handing every call to the contacts cache.
 * Calls keyed by event and contact username first read the Username from the stored profile and
 * pass it to the cache as the owner. Calls keyed only by a note id go straight to the cache with
 * no owner. UpdateNoteAsync is the one member that makes two cache calls: it writes the note and
 * then reads it back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using NorviMex.Common.Caching;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Configuration;
using NorviMex.Common.Utility;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Implementations
{
    public class ContactsProvider : IContactsProvider
    {
        #region Constructor

        public ContactsProvider(IContactsCache contactsCache, IAuthenticationStore authStore)
        {
            if (contactsCache == null)
                throw new ArgumentNullException("contactsCache");

            if (authStore == null)
                throw new ArgumentNullException("authStore");

            this.contactsCache = contactsCache;
            this.authStore = authStore;
        }
        #endregion

        #region Private Fields

        private IContactsCache contactsCache;

        private IAuthenticationStore authStore;

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the store on every call rather than keeping the name, so a logout or a different
        /// login takes effect on the very next call.
        /// </summary>
        private async Task<string> GetOwnerUsernameAsync()
        {
            var storedProfile = await authStore.GetStoredProfileAsync();
            return storedProfile.Username;
        }

        #endregion

        #region IContactsProvider

        /// <summary>
        /// Like the other calls keyed by a note Guid, this passes no owner name to the cache.
        /// </summary>
        public Task<NoteAttachment> AddAttachmentToNoteAsync(Guid noteId,
             string filename,
             NoteAttachmentType type)
        {
            return contactsCache.AddAttachmentToNoteAsync(noteId, filename, type);
        }

        public async Task<Note> CreateNoteAsync(long eventId,
            string contactUsername)
        {
            var requestUser = await GetOwnerUsernameAsync();

            // Cache methods differ in argument order: this one takes owner, contact, event, while
            // GetOrCreateContactAsync takes owner, event, username; keep each order when editing.
            return await contactsCache.CreateNoteAsync(requestUser, contactUsername, eventId);
        }

        public async Task <Contact> GetOrCreateContactAsync(long eventId,
                string username, string name)
        {
            var requestUser = await GetOwnerUsernameAsync();
            return await contactsCache.GetOrCreateContactAsync(requestUser, eventId, username, name);
        }

        public async Task<Contact> CreateOrUpdateContactAsync(long eventId,
            string username, string name, int rating)
        {
            var requestUser = await GetOwnerUsernameAsync();
            return await contactsCache.CreateOrUpdateContactAsync(requestUser, eventId,
                username, name, rating);
        }

        public async Task<Contact> GetContactAsync(long eventId, string username)
        {
            var requestUser = await GetOwnerUsernameAsync();
            return await contactsCache.GetContactAsync(requestUser, eventId, username);
        }

        public async Task<IEnumerable<EventContactsManifest>> GetEventContactsManifestsAsync()
        {
            var requestUser = await GetOwnerUsernameAsync();
            return await contactsCache.GetEventContactsManifestsAsync(requestUser);
        }

        public Task<Note> GetNoteAsync(Guid noteId)
        {
            return contactsCache.GetNoteAsync(noteId);
        }

        public async Task<IEnumerable<Note>> GetNotesForContactAsync(long eventId, string username)
        {
            var requestUser = await GetOwnerUsernameAsync();
            // Same owner, username, event order as CreateNoteAsync.
            var result = await contactsCache.GetNotesForContactAsync(requestUser, username, eventId);
            return result;
        }

        public Task<Note> RemoveAttachmentFromNoteAsync(Guid noteId,
            string filename)
        {
            return contactsCache.RemoveAttachmentFromNoteAsync(noteId, filename);
        }

        public async Task RemoveContactAsync(long eventId,
            string username)
        {
            var requestUser = await GetOwnerUsernameAsync();

            // Owner, username, event order again, unlike GetContactAsync, which passes the event
            // before the username.
            await contactsCache.RemoveContactAsync(requestUser, username, eventId);
        }

        /// <summary>
        /// textFilter is passed through unchanged, null included; any filtering is done by the
        /// cache.
        /// </summary>
        public async Task<IEnumerable<Contact>> GetContactsForEventAsync(long eventId, string textFilter = null)
        {
            var requestUser = await GetOwnerUsernameAsync();

            var contacts = await contactsCache.GetContactsForEventAsync(requestUser,
                eventId, textFilter);
            return contacts;
        }

        /// <summary>
        /// Returns a fresh read of the note by its id after the update, so the caller gets what the
        /// cache holds rather than the object it passed in.
        /// </summary>
        public async Task<Note> UpdateNoteAsync(Note newNote)
        {
            await contactsCache.UpdateNoteAsync(newNote);
            return await contactsCache.GetNoteAsync(newNote.Id);
        }

        /// <summary>
        /// Returns the cache's task as it is, despite the missing Async suffix, so callers must
        /// await it to see any failure.
        /// </summary>
        public Task DeleteNote(Guid noteId)
        {
            return contactsCache.DeleteNote(noteId);
        }
        #endregion
    }
}
