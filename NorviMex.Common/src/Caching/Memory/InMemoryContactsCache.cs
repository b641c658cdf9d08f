/*
 * Holds two separate in-memory stores. A flat profile list serves the add, replace and remove
 * contact calls. Per-owner lists of contacts, notes, attachments and event manifests use the
 * SQLite row classes. A contact is identified by owner, contact username and event id. Notes hang
 * off such a contact, and attachments hang off a note by its id, so removing a contact also
 * removes its notes and their attachments. Reads build fresh model objects from the rows, turning
 * stored ticks back into DateTime values. Each contact's allowance flag is worked out at read time
 * from its position and the owner's manifest for that event.
 */
namespace NorviMex.Common.Caching.Memory
{
    using DataAccess;
    using DataModels;
    using DataModels.Contacts;
    using Exceptions;
    using NorviMex.Common.Caching.SQLite.Internals.Models;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides an in-memory service for storing and accessing contacts cache.
    /// </summary>
    internal partial class InMemoryContactsCache : IContactsCache
    {
        #region Private fields

        /// <summary>
        /// The in-memory profiles cache.
        /// </summary>
        private List<NorviMexProfile> profilesCache;

        /// <summary>
        /// Names the owner of the manifests handled on event subscription changes.
        /// </summary>
        private IAuthenticationStore authStore;

        /// <summary>
        /// Contacts, notes, attachments and manifests, held in the SQLite cache's row classes with
        /// dates as local ticks; every access holds the lock on <see cref="contacts"/>.
        /// </summary>
        private List<CachedNorviMexContact> contacts = new List<CachedNorviMexContact>();
        private List<CachedContactNote> notes = new List<CachedContactNote>();
        private List<CachedContactNoteAttachment> attachments = new List<CachedContactNoteAttachment>();
        /// <summary>
        /// Manifests are matched by owner and event id; GenerateTemporalContactsManifestAsync adds
        /// one only when none exists, and GetContacts uses the first match it finds.
        /// </summary>
        private List<CachedEventContactManifest> manifests = new List<CachedEventContactManifest>();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InMemoryContactsCache"/> class.
        /// </summary>
        public InMemoryContactsCache(IAuthenticationStore authStore)
        {
            // The auth store is read only by the two manifest methods, which use it to find the
            // current owner's username.
            if (authStore == null)
            {
                throw new ArgumentNullException(nameof(authStore));
            }

            this.authStore = authStore;
            this.profilesCache = new List<NorviMexProfile>();
        }

        #endregion

        #region IContactsCache implementation

        public Task InitializeAsync()
        {
            // This method does nothing, since cache is in-memory and no file-system is involved.
            return Task.FromResult(0);
        }

        /// <summary>
        /// The note is written onto the passed profile object itself, so the caller's instance is
        /// changed as well. The sentToServer flag is not stored.
        /// </summary>
        public Task AddContactToCacheAsync(NorviMexProfile contact, string associatedNote, bool sentToServer)
        {
            // Ensure the email is the correct one
            contact.AssociatedNote = associatedNote;

            // First Delete the contact if it was already stored (this will "update" the associated note)
            this.profilesCache.RemoveAll(profile => profile.Username == contact.Username);

            this.profilesCache.Add(contact);

            return Task.FromResult(0);
        }

        public Task<IEnumerable<NorviMexProfile>> GetAllCachedContactsAsync()
        {
            // The returned sequence is the live list itself, so later adds and removals show
            // through it, and enumerating it while the cache changes throws
            // InvalidOperationException.
            return Task.FromResult<IEnumerable<NorviMexProfile>>(this.profilesCache);
        }

        public Task RemoveContactFromCacheAsync(string username)
        {
            this.profilesCache.RemoveAll(profile => profile.Username == username);
            return Task.FromResult(0);
        }

        /// <summary>
        /// Duplicate usernames in the new set are kept as they are, unlike AddContactToCacheAsync.
        /// A null argument makes AddRange throw after the clear, which leaves the cache empty.
        /// </summary>
        public Task ReplaceContactsAsync(IEnumerable<NorviMexProfile> newContacts)
        {
            // Delete everything.
            this.profilesCache.Clear();

            // Add back the new contacts.
            this.profilesCache.AddRange(newContacts);

            return Task.FromResult(0);
        }
        #endregion

        #region Contacts, notes and manifests

        /// <summary>
        /// UsedContacts counts the owner's contacts for each manifest's event.
        /// </summary>
        public Task<IEnumerable<EventContactsManifest>> GetEventContactsManifestsAsync(string ownerUsername)
        {
            EnsureNotEmpty(ownerUsername, nameof(ownerUsername));

            lock (this.contacts)
            {
                // UsedContacts is a live count of the owner's contact rows for the manifest's
                // event; for example, three contacts in event 7 give 3 for the event 7 manifest.
                // ToList runs the query while the lock is still held, so it does not run after the
                // lock is released.
                IEnumerable<EventContactsManifest> result = this.manifests
                    .Where(cManifest => cManifest.OwnerUsername == ownerUsername)
                    .Select(cManifest => new EventContactsManifest(cManifest.EventId, cManifest.EventName, cManifest.ContactsAllowance,
                        this.contacts.Count(cContact => cContact.OwnerUsername == ownerUsername && cContact.EventId == cManifest.EventId)))
                    .ToList();
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Only image and audio attachments are accepted; a filename already in the note throws
        /// ResourceAlreadyExistsException, an unknown note ResourceNotFoundException.
        /// </summary>
        public Task<NoteAttachment> AddAttachmentToNoteAsync(Guid noteId, string filename, NoteAttachmentType type)
        {
            EnsureNotEmpty(filename, nameof(filename));

            if (type != NoteAttachmentType.Image && type != NoteAttachmentType.Audio)
            {
                throw new ArgumentOutOfRangeException(nameof(type));
            }

            lock (this.contacts)
            {
                // Called only for its ResourceNotFoundException on an unknown note; the returned
                // row is not used.
                this.GetNoteRow(noteId);

                // Filenames are compared with ordinal, case-sensitive equality, so "photo.jpg" and
                // "Photo.jpg" can both be attached to the same note.
                if (this.attachments.Any(cAttachment => cAttachment.NoteId == noteId && cAttachment.Filename == filename))
                {
                    throw new ResourceAlreadyExistsException($"The note already holds an attachment named {filename}");
                }

                // The attachment type is stored as its int value and cast back in ToModel, and the
                // creation time is stored as local ticks.
                var cNewAttachment = new CachedContactNoteAttachment(noteId, (int)type, filename, DateTime.Now.Ticks);
                this.attachments.Add(cNewAttachment);
                return Task.FromResult(ToModel(cNewAttachment));
            }
        }

        /// <summary>
        /// Throws ResourceNotFoundException when the owner has no such contact.
        /// </summary>
        public Task<Note> CreateNoteAsync(string ownerUsername, string contactUsername, long eventId)
        {
            lock (this.contacts)
            {
                // Called to check that the contact exists and that both usernames are non-empty;
                // it throws before any note row is added.
                this.GetContactRow(ownerUsername, contactUsername, eventId);

                var cNote = new CachedContactNote(ownerUsername, contactUsername, eventId, DateTime.Now.Ticks);
                this.notes.Add(cNote);
                return Task.FromResult(this.ToModel(cNote));
            }
        }

        /// <summary>
        /// Stores text and reminder; attachments change only through their own methods.
        /// </summary>
        public Task UpdateNoteAsync(Note noteToUpdate)
        {
            if (noteToUpdate == null)
            {
                throw new ArgumentNullException(nameof(noteToUpdate));
            }

            lock (this.contacts)
            {
                CachedContactNote cNote = this.GetNoteRow(noteToUpdate.Id);
                cNote.TextContent = noteToUpdate.TextContent;
                // HasReminder and ReminderDate are stored independently, so a note can keep
                // HasReminder true with a null date.
                cNote.HasReminder = noteToUpdate.HasReminder;
                // Only the ticks are kept, so the DateTimeKind is lost; reading the note back
                // gives a DateTime of kind Unspecified.
                cNote.ReminderDate = noteToUpdate.ReminderDate?.Ticks;
                return Task.FromResult(0);
            }
        }

        /// <summary>
        /// Creates the contact, dated now, when the owner has none with that username in the event.
        /// </summary>
        public Task<Contact> GetOrCreateContactAsync(string ownerUsername, long eventId, string username, string name)
        {
            EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            EnsureNotEmpty(username, nameof(username));

            lock (this.contacts)
            {
                // An existing contact is left untouched, including its name, so a later call with
                // a different name returns the stored one.
                if (!this.contacts.Any(cContact => cContact.OwnerUsername == ownerUsername && cContact.ContactUsername == username && cContact.EventId == eventId))
                {
                    this.contacts.Add(new CachedNorviMexContact(ownerUsername, username, eventId) { Name = name, CreationDate = DateTime.Now.Ticks });
                }

                // Builds the whole model list for the owner and event, notes included, and picks
                // this contact from it. First cannot fail because the row was just ensured, and
                // the allowance flag reflects the contact's position in that list.
                return Task.FromResult(this.GetContacts(ownerUsername, eventId).First(contact => contact.Username == username));
            }
        }

        /// <summary>
        /// Writes name and rating, creating the contact when needed.
        /// </summary>
        public Task<Contact> CreateOrUpdateContactAsync(string ownerUsername, long eventId, string username, string name, int rating)
        {
            lock (this.contacts)
            {
                // The nested call takes the same lock again, which Monitor allows on the same
                // thread. Its task has already completed, so ignoring it only skips the value; the
                // call also runs the empty-username checks.
                this.GetOrCreateContactAsync(ownerUsername, eventId, username, name);

                CachedNorviMexContact cContact = this.GetContactRow(ownerUsername, username, eventId);
                // Name is overwritten even for an existing contact. A null or empty name makes the
                // model fall back to the contact's username.
                cContact.Name = name;
                cContact.Rating = rating;
                return Task.FromResult(this.GetContacts(ownerUsername, eventId).First(contact => contact.Username == username));
            }
        }

        /// <summary>
        /// Throws ResourceNotFoundException when the owner has no such contact.
        /// </summary>
        public Task<Contact> GetContactAsync(string ownerUsername, long eventId, string username)
        {
            lock (this.contacts)
            {
                // Called only to throw ResourceNotFoundException for an unknown contact before the
                // model list is built.
                this.GetContactRow(ownerUsername, username, eventId);
                return Task.FromResult(this.GetContacts(ownerUsername, eventId).First(contact => contact.Username == username));
            }
        }

        /// <summary>
        /// Oldest first; the first ContactsAllowance contacts are within the allowance (all of
        /// them when it is -1 or there is no manifest). The filter matches the name, ignoring case
        /// and accents.
        /// </summary>
        public Task<IEnumerable<Contact>> GetContactsForEventAsync(string ownerUsername, long eventId, string textFilter = null)
        {
            EnsureNotEmpty(ownerUsername, nameof(ownerUsername));

            lock (this.contacts)
            {
                // The allowance flags are worked out on the full list before filtering, so
                // filtered contacts keep their place in it. With an allowance of 2 and contacts A,
                // B, C from oldest to newest, a filter matching only C returns C flagged as
                // outside the allowance.
                IEnumerable<Contact> result = this.GetContacts(ownerUsername, eventId);

                if (!String.IsNullOrWhiteSpace(textFilter))
                {
                    // The filter is trimmed and matched anywhere in the name under the current
                    // culture; IgnoreNonSpace lets "jose" match "José".
                    result = result.Where(contact => CultureInfo.CurrentCulture.CompareInfo.IndexOf(contact.Name, textFilter.Trim(),
                        CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0).ToList();
                }

                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Throws ResourceNotFoundException for an unknown note.
        /// </summary>
        public Task<Note> GetNoteAsync(Guid noteId)
        {
            lock (this.contacts)
            {
                return Task.FromResult(this.ToModel(this.GetNoteRow(noteId)));
            }
        }

        /// <summary>
        /// Oldest first, each with its attachments oldest first.
        /// </summary>
        public Task<IEnumerable<Note>> GetNotesForContactAsync(string ownerUsername, string contactUsername, long eventId)
        {
            lock (this.contacts)
            {
                IEnumerable<Note> result = this.GetNotes(ownerUsername, contactUsername, eventId);
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Throws ResourceNotFoundException when the note or the filename is unknown.
        /// </summary>
        public Task<Note> RemoveAttachmentFromNoteAsync(Guid noteId, string filename)
        {
            lock (this.contacts)
            {
                // The note is looked up first, so an unknown note reports the missing note rather
                // than the missing filename.
                CachedContactNote cNote = this.GetNoteRow(noteId);

                if (this.attachments.RemoveAll(cAttachment => cAttachment.NoteId == noteId && cAttachment.Filename == filename) == 0)
                {
                    throw new ResourceNotFoundException($"The note holds no attachment named {filename}");
                }

                return Task.FromResult(this.ToModel(cNote));
            }
        }

        /// <summary>
        /// Removes the contact with its notes and their attachments; throws
        /// ResourceNotFoundException when the owner has no such contact.
        /// </summary>
        public Task RemoveContactAsync(string ownerUsername, string contactUsername, long eventId)
        {
            lock (this.contacts)
            {
                // GetContactRow throws before anything is removed, so an unknown contact leaves
                // the notes untouched.
                this.contacts.Remove(this.GetContactRow(ownerUsername, contactUsername, eventId));

                // ToList copies the matches because RemoveNote changes the notes list, which
                // cannot happen while that list is being enumerated.
                foreach (CachedContactNote cNote in this.notes.Where(cNote => cNote.OwnerUsername == ownerUsername &&
                    cNote.ContactUsername == contactUsername && cNote.EventId == eventId).ToList())
                {
                    this.RemoveNote(cNote);
                }

                return Task.FromResult(0);
            }
        }

        /// <summary>
        /// Throws ResourceNotFoundException for an unknown note.
        /// </summary>
        public Task DeleteNote(Guid noteId)
        {
            lock (this.contacts)
            {
                this.RemoveNote(this.GetNoteRow(noteId));
                return Task.FromResult(0);
            }
        }

        /// <summary>
        /// Keeps the manifest while the current user has contacts for the event.
        /// </summary>
        public async Task RemoveContactManifestIfPossibleAsync(NorviMexEvent vEvent)
        {
            if (vEvent == null)
            {
                throw new ArgumentNullException(nameof(vEvent));
            }

            // The profile is awaited before the lock because C# does not allow await inside a lock
            // block.
            string ownerUsername = (await this.authStore.GetStoredProfileAsync()).Username;

            lock (this.contacts)
            {
                // The manifest is removed only when the owner has no contacts left in the event;
                // while any remain it stays, so their allowance flags keep their basis.
                if (!this.contacts.Any(cContact => cContact.OwnerUsername == ownerUsername && cContact.EventId == vEvent.Id))
                {
                    this.manifests.RemoveAll(cManifest => cManifest.OwnerUsername == ownerUsername && cManifest.EventId == vEvent.Id);
                }
            }
        }

        /// <summary>
        /// Adds an unlimited manifest for the event unless the current user already has one.
        /// </summary>
        public async Task GenerateTemporalContactsManifestAsync(NorviMexEvent vEvent)
        {
            if (vEvent == null)
            {
                throw new ArgumentNullException(nameof(vEvent));
            }

            string ownerUsername = (await this.authStore.GetStoredProfileAsync()).Username;

            lock (this.contacts)
            {
                if (!this.manifests.Any(cManifest => cManifest.OwnerUsername == ownerUsername && cManifest.EventId == vEvent.Id))
                {
                    // A new manifest gets UnlimitedContacts as its allowance, which GetContacts
                    // treats as no limit.
                    this.manifests.Add(new CachedEventContactManifest(ownerUsername, vEvent.Id, vEvent.Name, EventContactsManifest.UnlimitedContacts));
                }
            }
        }

        /// <summary>
        /// Empty strings are rejected with the same ArgumentNullException as null.
        /// </summary>
        private static void EnsureNotEmpty(string value, string parameterName)
        {
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        private CachedNorviMexContact GetContactRow(string ownerUsername, string contactUsername, long eventId)
        {
            EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            EnsureNotEmpty(contactUsername, nameof(contactUsername));

            // At most one row should match, since GetOrCreateContactAsync adds a row only when
            // none exists for the triple.
            CachedNorviMexContact cContact = this.contacts.FirstOrDefault(contact => contact.OwnerUsername == ownerUsername &&
                contact.ContactUsername == contactUsername && contact.EventId == eventId);

            if (cContact == null)
            {
                throw new ResourceNotFoundException($"No contact {contactUsername} in event {eventId}");
            }

            return cContact;
        }

        private CachedContactNote GetNoteRow(Guid noteId)
        {
            CachedContactNote cNote = this.notes.FirstOrDefault(note => note.Id == noteId);

            if (cNote == null)
            {
                throw new ResourceNotFoundException($"No note with id {noteId}");
            }

            return cNote;
        }

        private void RemoveNote(CachedContactNote cNote)
        {
            this.attachments.RemoveAll(cAttachment => cAttachment.NoteId == cNote.Id);
            this.notes.Remove(cNote);
        }

        private List<Contact> GetContacts(string ownerUsername, long eventId)
        {
            CachedEventContactManifest cManifest = this.manifests.FirstOrDefault(manifest => manifest.OwnerUsername == ownerUsername && manifest.EventId == eventId);
            // Without a manifest the allowance is unlimited, so every contact is flagged as within
            // it.
            int allowance = cManifest != null ? cManifest.ContactsAllowance : EventContactsManifest.UnlimitedContacts;

            // The ordinal username tie-break keeps the order fixed when two contacts share the
            // same creation ticks.
            return this.contacts.Where(cContact => cContact.OwnerUsername == ownerUsername && cContact.EventId == eventId)
                                .OrderBy(cContact => cContact.CreationDate)
                                .ThenBy(cContact => cContact.ContactUsername, StringComparer.Ordinal)
                                .Select((cContact, index) => new Contact(String.IsNullOrEmpty(cContact.Name) ? cContact.ContactUsername : cContact.Name,
                                    cContact.Rating, cContact.ContactUsername, cContact.PhotoFilename, false,
                                    allowance == EventContactsManifest.UnlimitedContacts || index < allowance,
                                    this.GetNotes(ownerUsername, cContact.ContactUsername, eventId), null, new DateTime(cContact.CreationDate)))
                                .ToList();
        }

        private List<Note> GetNotes(string ownerUsername, string contactUsername, long eventId)
        {
            EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            EnsureNotEmpty(contactUsername, nameof(contactUsername));

            // Notes with equal creation ticks keep their insertion order, because OrderBy is a
            // stable sort.
            return this.notes.Where(cNote => cNote.OwnerUsername == ownerUsername && cNote.ContactUsername == contactUsername && cNote.EventId == eventId)
                             .OrderBy(cNote => cNote.CreationDate)
                             .Select(this.ToModel)
                             .ToList();
        }

        private Note ToModel(CachedContactNote cNote)
        {
            // Attachments are gathered by note id on every conversion, so each model reflects the
            // current attachment rows.
            List<NoteAttachment> noteAttachments = this.attachments.Where(cAttachment => cAttachment.NoteId == cNote.Id)
                                                                   .OrderBy(cAttachment => cAttachment.CreationDate)
                                                                   .Select(ToModel)
                                                                   .ToList();
            // A missing reminder tick value maps to a null date; present values come back as
            // DateTime of kind Unspecified.
            DateTime? reminderDate = cNote.ReminderDate.HasValue ? new DateTime(cNote.ReminderDate.Value) : (DateTime?)null;

            return new Note(cNote.Id, new DateTime(cNote.CreationDate), cNote.TextContent, noteAttachments, cNote.HasReminder, reminderDate);
        }

        private static NoteAttachment ToModel(CachedContactNoteAttachment cAttachment)
        {
            return new NoteAttachment(cAttachment.Id, (NoteAttachmentType)cAttachment.AttachmentTypeId, cAttachment.Filename,
                new DateTime(cAttachment.CreationDate));
        }

        #endregion
    }
}
