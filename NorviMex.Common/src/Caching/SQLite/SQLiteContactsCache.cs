using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using SQLite.Net;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite
{
    /// <summary>
    /// Offline store of the user's contacts, notes, attachments and contact manifests. Local edits
    /// clear UploadedToServer and removals set MarkedForDeletion, so that the synchronization
    /// controller pushes and deletes them on its next run; rows marked for deletion are never
    /// returned.
    /// </summary>
    public class SQLiteContactsCache : IContactsCache
    {
        #region Private Members

        private ISQLiteWorkProcessor workProcessor;
        private IDateTimeZoneConverter dateTimeConverter;
        private IAuthenticationStore authStore;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the cache over the shared work processor; the authentication store names
        /// the owner of the manifests handled on event subscription changes.
        /// </summary>
        public SQLiteContactsCache(ISQLiteWorkProcessor workProcessor,
                                   IDateTimeZoneConverter dateTimeConverter,
                                   IAuthenticationStore authStore)
        {
            if (workProcessor == null)
            {
                throw new ArgumentNullException(nameof(workProcessor));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            if (authStore == null)
            {
                throw new ArgumentNullException(nameof(authStore));
            }

            this.workProcessor = workProcessor;
            this.dateTimeConverter = dateTimeConverter;
            this.authStore = authStore;
        }

        #endregion

        #region IContactsCache

        /// <summary>
        /// One manifest per cached event manifest of the owner; UsedContacts counts the owner's
        /// contacts for that event that are not marked for deletion.
        /// </summary>
        public async Task<IEnumerable<EventContactsManifest>> GetEventContactsManifestsAsync(string ownerUsername)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));

            return await this.workProcessor.PostSQLiteQuery(connection =>
            {
                List<CachedNorviMexContact> cContacts = connection.Table<CachedNorviMexContact>()
                                                                  .Where(cContact => cContact.OwnerUsername == ownerUsername && !cContact.MarkedForDeletion)
                                                                  .ToList();

                return connection.Table<CachedEventContactManifest>()
                                 .Where(cManifest => cManifest.OwnerUsername == ownerUsername)
                                 .ToList()
                                 .Select(cManifest => new EventContactsManifest(cManifest.EventId,
                                                                                cManifest.EventName,
                                                                                cManifest.ContactsAllowance,
                                                                                cContacts.Count(cContact => cContact.EventId == cManifest.EventId)))
                                 .ToList();
            });
        }

        /// <summary>
        /// Records a new image or audio file of the note, still to be uploaded, and flags the note
        /// for upload. Throws ResourceNotFoundException for an unknown note and
        /// ResourceAlreadyExistsException when the note already holds that filename.
        /// </summary>
        public async Task<NoteAttachment> AddAttachmentToNoteAsync(Guid noteId, string filename, NoteAttachmentType type)
        {
            this.EnsureNotEmpty(filename, nameof(filename));

            // Only these two types can be turned into remote models when the note is pushed.
            if (type != NoteAttachmentType.Image && type != NoteAttachmentType.Audio)
            {
                throw new ArgumentOutOfRangeException(nameof(type));
            }

            long now = this.GetCurrentUnixTime();

            return await this.workProcessor.PostSQLiteQuery(connection =>
            {
                CachedContactNote cNote = this.GetLiveNote(connection, noteId);

                if (this.GetLiveAttachments(connection, noteId).Any(cAttachment => cAttachment.Filename == filename))
                {
                    throw new ResourceAlreadyExistsException($"The note already holds an attachment named {filename}");
                }

                // The file was produced on this device, so it exists here and not yet on the server.
                CachedContactNoteAttachment cAttachment = new CachedContactNoteAttachment(noteId, (int)type, filename, now);
                cAttachment.ExistsOnClient = true;
                connection.Insert(cAttachment);

                cNote.UploadedToServer = false;
                connection.Update(cNote);

                return this.ToModel(cAttachment);
            });
        }

        /// <summary>
        /// Creates an empty note for an existing contact; throws ResourceNotFoundException when
        /// the owner has no such contact.
        /// </summary>
        public async Task<Note> CreateNoteAsync(string ownerUsername, string contactUsername, long eventId)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            this.EnsureNotEmpty(contactUsername, nameof(contactUsername));

            long now = this.GetCurrentUnixTime();

            return await this.workProcessor.PostSQLiteQuery(connection =>
            {
                CachedNorviMexContact cContact = connection.GetContactOrReturnNull(ownerUsername, contactUsername, eventId);

                if (cContact == null || cContact.MarkedForDeletion)
                {
                    throw new ResourceNotFoundException($"No contact {contactUsername} in event {eventId}");
                }

                // A new note is not uploaded yet, which also queues its contact for the next push.
                CachedContactNote cNote = new CachedContactNote(ownerUsername, contactUsername, eventId, now);
                connection.Insert(cNote);

                return this.ToModel(connection, cNote);
            });
        }

        /// <summary>
        /// Stores the note's text and reminder and flags it for upload; attachments are changed
        /// only through AddAttachmentToNoteAsync and RemoveAttachmentFromNoteAsync.
        /// </summary>
        public async Task UpdateNoteAsync(Note noteToUpdate)
        {
            if (noteToUpdate == null)
            {
                throw new ArgumentNullException(nameof(noteToUpdate));
            }

            long? reminderDate = noteToUpdate.ReminderDate.HasValue
                ? this.dateTimeConverter.ConvertDateTimeToUTCUnixTime(noteToUpdate.ReminderDate.Value)
                : (long?)null;

            await this.workProcessor.PostSQLiteCommand(connection =>
            {
                CachedContactNote cNote = this.GetLiveNote(connection, noteToUpdate.Id);

                cNote.TextContent = noteToUpdate.TextContent;
                cNote.HasReminder = noteToUpdate.HasReminder;
                cNote.ReminderDate = reminderDate;
                cNote.UploadedToServer = false;
                connection.Update(cNote);
            });
        }

        /// <summary>
        /// A contact marked for deletion and not yet synchronized is brought back as a new one.
        /// </summary>
        public async Task<Contact> GetOrCreateContactAsync(string ownerUsername, long eventId, string username, string name)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            this.EnsureNotEmpty(username, nameof(username));

            long now = this.GetCurrentUnixTime();

            return await this.workProcessor.PostSQLiteQuery(connection =>
            {
                CachedNorviMexContact cContact = connection.GetContactOrReturnNull(ownerUsername, username, eventId);

                if (cContact == null || cContact.MarkedForDeletion)
                {
                    this.SaveContact(connection, cContact, ownerUsername, username, eventId, name, 0, now);
                }

                return this.GetContacts(connection, ownerUsername, eventId).First(contact => contact.Username == username);
            });
        }

        /// <summary>
        /// Writes name and rating, creating the contact when needed, and flags it for upload.
        /// </summary>
        public async Task<Contact> CreateOrUpdateContactAsync(string ownerUsername, long eventId, string username, string name, int rating)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            this.EnsureNotEmpty(username, nameof(username));

            long now = this.GetCurrentUnixTime();

            return await this.workProcessor.PostSQLiteQuery(connection =>
            {
                CachedNorviMexContact cContact = connection.GetContactOrReturnNull(ownerUsername, username, eventId);
                this.SaveContact(connection, cContact, ownerUsername, username, eventId, name, rating, now);

                return this.GetContacts(connection, ownerUsername, eventId).First(contact => contact.Username == username);
            });
        }

        /// <summary>
        /// Throws ResourceNotFoundException when the owner has no such contact.
        /// </summary>
        public async Task<Contact> GetContactAsync(string ownerUsername, long eventId, string username)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            this.EnsureNotEmpty(username, nameof(username));

            Contact contact = await this.workProcessor.PostSQLiteQuery(connection =>
                this.GetContacts(connection, ownerUsername, eventId).FirstOrDefault(eventContact => eventContact.Username == username));

            if (contact == null)
            {
                throw new ResourceNotFoundException($"No contact {username} in event {eventId}");
            }

            return contact;
        }

        /// <summary>
        /// Contacts come oldest first; the first ContactsAllowance of them are within the
        /// allowance (all of them when it is -1 or the event has no manifest). The filter matches
        /// the saved name or the identity's name, ignoring case and accents.
        /// </summary>
        public async Task<IEnumerable<Contact>> GetContactsForEventAsync(string ownerUsername, long eventId, string textFilter = null)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));

            List<Contact> contacts = await this.workProcessor.PostSQLiteQuery(connection => this.GetContacts(connection, ownerUsername, eventId));

            if (String.IsNullOrWhiteSpace(textFilter))
            {
                return contacts;
            }

            CompareInfo compareInfo = CultureInfo.CurrentCulture.CompareInfo;
            string filter = textFilter.Trim();
            Func<string, bool> matches = text => text != null &&
                compareInfo.IndexOf(text, filter, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;

            return contacts.Where(contact => matches(contact.Name) || (contact.HasIdentity && matches(contact.Identity.Name)))
                           .ToList();
        }

        /// <summary>
        /// Throws ResourceNotFoundException for an unknown or deleted note.
        /// </summary>
        public async Task<Note> GetNoteAsync(Guid noteId)
        {
            return await this.workProcessor.PostSQLiteQuery(connection => this.ToModel(connection, this.GetLiveNote(connection, noteId)));
        }

        /// <summary>
        /// Notes come oldest first, each with its attachments oldest first.
        /// </summary>
        public async Task<IEnumerable<Note>> GetNotesForContactAsync(string ownerUsername, string contactUsername, long eventId)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            this.EnsureNotEmpty(contactUsername, nameof(contactUsername));

            return await this.workProcessor.PostSQLiteQuery(connection => this.GetNotes(connection, ownerUsername, contactUsername, eventId));
        }

        /// <summary>
        /// Marks the attachment for deletion and flags the note for upload; the file itself is
        /// left to the caller. Throws ResourceNotFoundException when the note or the filename is
        /// unknown.
        /// </summary>
        public async Task<Note> RemoveAttachmentFromNoteAsync(Guid noteId, string filename)
        {
            this.EnsureNotEmpty(filename, nameof(filename));

            return await this.workProcessor.PostSQLiteQuery(connection =>
            {
                CachedContactNote cNote = this.GetLiveNote(connection, noteId);
                CachedContactNoteAttachment cAttachment = this.GetLiveAttachments(connection, noteId)
                                                              .FirstOrDefault(cAttach => cAttach.Filename == filename);

                if (cAttachment == null)
                {
                    throw new ResourceNotFoundException($"The note holds no attachment named {filename}");
                }

                cAttachment.MarkedForDeletion = true;
                connection.Update(cAttachment);

                cNote.UploadedToServer = false;
                connection.Update(cNote);

                return this.ToModel(connection, cNote);
            });
        }

        /// <summary>
        /// Marks the contact and its notes for deletion; the synchronization deletes them, here and
        /// on the server. Throws ResourceNotFoundException when the owner has no such contact.
        /// </summary>
        public async Task RemoveContactAsync(string ownerUsername, string contactUsername, long eventId)
        {
            this.EnsureNotEmpty(ownerUsername, nameof(ownerUsername));
            this.EnsureNotEmpty(contactUsername, nameof(contactUsername));

            long now = this.GetCurrentUnixTime();

            await this.workProcessor.PostSQLiteCommand(connection =>
            {
                CachedNorviMexContact cContact = connection.GetContactOrReturnNull(ownerUsername, contactUsername, eventId);

                if (cContact == null || cContact.MarkedForDeletion)
                {
                    throw new ResourceNotFoundException($"No contact {contactUsername} in event {eventId}");
                }

                // UploadedToServer is kept: it tells the synchronization whether the server must
                // delete the contact too.
                cContact.MarkedForDeletion = true;
                cContact.UpdateDate = now;
                connection.InsertOrReplace(cContact);

                // The notes are hidden as well, so a contact saved again before the next
                // synchronization starts without them.
                foreach (CachedContactNote cNote in this.GetLiveNoteRows(connection, ownerUsername, contactUsername, eventId))
                {
                    cNote.MarkedForDeletion = true;
                    connection.Update(cNote);
                }
            });
        }

        /// <summary>
        /// Marks the note for deletion. Throws ResourceNotFoundException for an unknown note.
        /// </summary>
        public async Task DeleteNote(Guid noteId)
        {
            await this.workProcessor.PostSQLiteCommand(connection =>
            {
                CachedContactNote cNote = this.GetLiveNote(connection, noteId);
                cNote.MarkedForDeletion = true;
                connection.Update(cNote);
            });
        }

        /// <summary>
        /// Removes the current user's manifest of the event unless the user still keeps contacts
        /// for that event.
        /// </summary>
        public async Task RemoveContactManifestIfPossibleAsync(NorviMexEvent vEvent)
        {
            if (vEvent == null)
            {
                throw new ArgumentNullException(nameof(vEvent));
            }

            string ownerUsername = (await this.authStore.GetStoredProfileAsync()).Username;
            long eventId = vEvent.Id;

            await this.workProcessor.PostSQLiteCommand(connection =>
            {
                bool hasContacts = connection.Table<CachedNorviMexContact>()
                                             .Where(cContact => cContact.OwnerUsername == ownerUsername && cContact.EventId == eventId && !cContact.MarkedForDeletion)
                                             .FirstOrDefault() != null;

                if (!hasContacts)
                {
                    connection.Table<CachedEventContactManifest>().Delete(cManifest => cManifest.OwnerUsername == ownerUsername && cManifest.EventId == eventId);
                }
            });
        }

        /// <summary>
        /// Gives the current user an unlimited manifest for the event until the synchronization
        /// brings the server's; an existing manifest is left as it is.
        /// </summary>
        public async Task GenerateTemporalContactsManifestAsync(NorviMexEvent vEvent)
        {
            if (vEvent == null)
            {
                throw new ArgumentNullException(nameof(vEvent));
            }

            string ownerUsername = (await this.authStore.GetStoredProfileAsync()).Username;
            long eventId = vEvent.Id;

            await this.workProcessor.PostSQLiteCommand(connection =>
            {
                bool hasManifest = connection.Table<CachedEventContactManifest>()
                                             .Where(cManifest => cManifest.OwnerUsername == ownerUsername && cManifest.EventId == eventId)
                                             .FirstOrDefault() != null;

                if (!hasManifest)
                {
                    connection.Insert(new CachedEventContactManifest(ownerUsername, eventId, vEvent.Name, EventContactsManifest.UnlimitedContacts));
                }
            });
        }

        #endregion

        #region Private Methods

        private void EnsureNotEmpty(string value, string parameterName)
        {
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        private long GetCurrentUnixTime()
        {
            return this.dateTimeConverter.ConvertDateTimeToUTCUnixTime(DateTime.Now);
        }

        /// <summary>
        /// A missing or deleted contact is created anew (dated now); either way the row is flagged
        /// for upload.
        /// </summary>
        private void SaveContact(SQLiteConnection connection, CachedNorviMexContact cContact, string ownerUsername,
                                 string contactUsername, long eventId, string name, int rating, long now)
        {
            if (cContact == null || cContact.MarkedForDeletion)
            {
                cContact = cContact ?? new CachedNorviMexContact(ownerUsername, contactUsername, eventId);
                cContact.CreationDate = now;
                cContact.MarkedForDeletion = false;
            }

            cContact.Name = name;
            cContact.Rating = rating;
            cContact.UpdateDate = now;
            cContact.UploadedToServer = false;

            // The table is unique on owner, contact and event, so this replaces the existing row.
            connection.InsertOrReplace(cContact);
        }

        private List<Contact> GetContacts(SQLiteConnection connection, string ownerUsername, long eventId)
        {
            CachedEventContactManifest cManifest = connection.Table<CachedEventContactManifest>()
                                                             .Where(manifest => manifest.OwnerUsername == ownerUsername && manifest.EventId == eventId)
                                                             .FirstOrDefault();
            int allowance = cManifest != null ? cManifest.ContactsAllowance : EventContactsManifest.UnlimitedContacts;

            return connection.Table<CachedNorviMexContact>()
                             .Where(cContact => cContact.OwnerUsername == ownerUsername && cContact.EventId == eventId && !cContact.MarkedForDeletion)
                             .ToList()
                             .OrderBy(cContact => cContact.CreationDate)
                             .ThenBy(cContact => cContact.ContactUsername, StringComparer.Ordinal)
                             .Select((cContact, index) => this.ToModel(connection, cContact,
                                 allowance == EventContactsManifest.UnlimitedContacts || index < allowance))
                             .ToList();
        }

        private Contact ToModel(SQLiteConnection connection, CachedNorviMexContact cContact, bool isWithinAllowance)
        {
            string contactUsername = cContact.ContactUsername;
            long eventId = cContact.EventId;
            CachedNorviMexIdentity cIdentity = connection.Table<CachedNorviMexIdentity>()
                                                         .Where(identity => identity.EventId == eventId && identity.Username == contactUsername)
                                                         .FirstOrDefault();

            // A contact downloaded without a name shows its identity's name or its username.
            string name = new[] { cContact.Name, cIdentity?.Name, contactUsername }.First(value => !String.IsNullOrEmpty(value));

            return new Contact(name,
                               cContact.Rating,
                               contactUsername,
                               cContact.PhotoFilename,
                               cIdentity != null,
                               isWithinAllowance,
                               this.GetNotes(connection, cContact.OwnerUsername, contactUsername, eventId),
                               cIdentity?.AsModel(),
                               this.dateTimeConverter.ConvertUnixTimeToLocalDateTime(cContact.CreationDate));
        }

        private List<CachedContactNote> GetLiveNoteRows(SQLiteConnection connection, string ownerUsername, string contactUsername, long eventId)
        {
            return connection.Table<CachedContactNote>()
                             .Where(cNote => cNote.OwnerUsername == ownerUsername && cNote.ContactUsername == contactUsername &&
                                             cNote.EventId == eventId && !cNote.MarkedForDeletion)
                             .ToList();
        }

        private List<Note> GetNotes(SQLiteConnection connection, string ownerUsername, string contactUsername, long eventId)
        {
            return this.GetLiveNoteRows(connection, ownerUsername, contactUsername, eventId)
                       .OrderBy(cNote => cNote.CreationDate)
                       .Select(cNote => this.ToModel(connection, cNote))
                       .ToList();
        }

        private CachedContactNote GetLiveNote(SQLiteConnection connection, Guid noteId)
        {
            CachedContactNote cNote = connection.GetNoteOrReturnNull(noteId);

            if (cNote == null || cNote.MarkedForDeletion)
            {
                throw new ResourceNotFoundException($"No note with id {noteId}");
            }

            return cNote;
        }

        private List<CachedContactNoteAttachment> GetLiveAttachments(SQLiteConnection connection, Guid noteId)
        {
            return connection.Table<CachedContactNoteAttachment>()
                             .Where(cAttachment => cAttachment.NoteId == noteId && !cAttachment.MarkedForDeletion)
                             .ToList();
        }

        private Note ToModel(SQLiteConnection connection, CachedContactNote cNote)
        {
            List<NoteAttachment> attachments = this.GetLiveAttachments(connection, cNote.Id)
                                                   .OrderBy(cAttachment => cAttachment.CreationDate)
                                                   .Select(this.ToModel)
                                                   .ToList();
            DateTime? reminderDate = cNote.ReminderDate.HasValue
                ? this.dateTimeConverter.ConvertUnixTimeToLocalDateTime(cNote.ReminderDate.Value)
                : (DateTime?)null;

            return new Note(cNote.Id,
                            this.dateTimeConverter.ConvertUnixTimeToLocalDateTime(cNote.CreationDate),
                            cNote.TextContent,
                            attachments,
                            cNote.HasReminder,
                            reminderDate);
        }

        private NoteAttachment ToModel(CachedContactNoteAttachment cAttachment)
        {
            return new NoteAttachment(cAttachment.Id,
                                      (NoteAttachmentType)cAttachment.AttachmentTypeId,
                                      cAttachment.Filename,
                                      this.dateTimeConverter.ConvertUnixTimeToLocalDateTime(cAttachment.CreationDate));
        }

        #endregion
    }
}
