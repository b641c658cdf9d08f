using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents an contact note saved in local cache.
    /// </summary>
    [Table("CachedContactNotes")]
    public class CachedContactNote
    {
        /// <summary>
        /// The uniquely generated identifier for this cached note.
        /// This member represents the table's primary key.
        /// </summary>
        [PrimaryKey]
        public Guid Id { get; set; }
        /// <summary>
        /// Event, owner and contact together say which contact in which event this note is attached
        /// to.
        /// </summary>
        public long EventId { get; set; }
        public String OwnerUsername { get; set; }
        public String ContactUsername { get; set; }
        /// <summary>
        /// Creation and reminder dates are stored as UTC unix time values.
        /// </summary>
        public long CreationDate { get; set; }
        public String TextContent { get; set; }
        public bool UploadedToServer { get; set; }
        public bool HasReminder { get; set; }
        /// <summary>
        /// Null when the note has no reminder date; HasReminder is stored separately and is not
        /// derived from this value.
        /// </summary>
        public long? ReminderDate { get; set; }
        public bool MarkedForDeletion { get; set; }

        /// <summary>
        /// Returns an instance of a cached note without
        /// any properties set.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedContactNote()
        {
            // Each new instance gets a fresh Guid; the ORM then overwrites it with the stored key
            // when it loads a row.
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Initializes a cached note with minimal information.
        /// </summary>
        /// <param name="ownerUsername">
        /// The username of the user who owns this note.
        /// </param>
        /// <param name="contactUsername">
        /// The username of the contact this note refers to.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="ownerUsername"/> or <paramref name="contactUsername"/>
        /// is an empty string or null.
        /// </exception>
        public CachedContactNote(String ownerUsername, String contactUsername,
            long eventId, long creationDate)
        {
            if (String.IsNullOrEmpty(ownerUsername))
            {
                throw new ArgumentNullException(nameof(ownerUsername));
            }

            if (String.IsNullOrEmpty(contactUsername))
            {
                throw new ArgumentNullException(nameof(contactUsername));
            }

            Id = Guid.NewGuid();
            OwnerUsername = ownerUsername;
            ContactUsername = contactUsername;
            EventId = eventId;
            CreationDate = creationDate;
        }

        /// <summary>
        /// Initializes a cache note from a remote model object.
        /// </summary>
        /// <param name="remoteNote">
        /// A model of the contactpulled off the remote server.
        /// </param>
        /// <param name="eventId">
        /// The ID of the event the note was created for.
        /// </param>
        /// <param name="ownerUsername">
        /// The username of the user who owns this note.
        /// </param>
        /// <param name="dateTimeConverter">
        /// Used to convert UTC unixtimestamp values to the local
        /// time of this device. 
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="remoteNote"/> is a null reference.
        /// </exception>
        internal CachedContactNote(RemoteNote remoteNote,
            long eventId,
            String ownerUsername, 
            String contactUsername,
            IDateTimeZoneConverter dateTimeConverter)
        {
            if (remoteNote == null)
            {
                throw new ArgumentNullException(nameof(remoteNote));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            if (String.IsNullOrEmpty(ownerUsername))
            {
                throw new ArgumentNullException(nameof(ownerUsername));
            }

            if (String.IsNullOrEmpty(contactUsername))
            {
                throw new ArgumentNullException(nameof(contactUsername));
            }

            // The note keeps the server's Id so that later updates pass the identity check in
            // UpdateFromRemoteModel.
            Id = remoteNote.Id;
            EventId = eventId;
            OwnerUsername = ownerUsername;
            ContactUsername = contactUsername;

            UpdateFromRemoteModel(remoteNote, dateTimeConverter);
        }

        internal void UpdateFromRemoteModel(RemoteNote remoteNote, IDateTimeZoneConverter dateTimeConverter)
        {
            if (remoteNote == null)
            {
                throw new ArgumentNullException(nameof(remoteNote));
            }

            // Refuses to merge a server note into a different cached note. The converter argument
            // is not null-checked here, so it must not be null.
            if (Id != remoteNote.Id)
            {
                throw new InvalidOperationException("Cannot update a cached note " +
                    "from a mismatched remote object");
            }

            CreationDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(remoteNote.CreationDate);
            TextContent = remoteNote.TextContent;

            /*
             * Anything that is downloaded from the server by pulling a remote model
             * is assumed to be already uploaded. This is not to be confused
             * with the case where the cached model was first downloaded to the client,
             * modified and then exported to a remote model (an action that should set
             * this to false)
             * */
            UploadedToServer = true;
            // Local deletion flags are cleared so that server data replaces any pending local
            // state.
            HasReminder = remoteNote.HasReminder;
            /* 
             * We assume unaccompanied remote models (like remote notes) can't be
             * marked for deletion. 
             * */
            MarkedForDeletion = false;

            // A missing server reminder date clears the cached one rather than keeping an old
            // value.
            if (remoteNote.ReminderDate.HasValue)
            {
                ReminderDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(remoteNote.ReminderDate.Value);
            }
            else
            {
                ReminderDate = null;
            }
        }
    }
}
