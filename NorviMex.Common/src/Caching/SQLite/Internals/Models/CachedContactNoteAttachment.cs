using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents an note attachment saved in local cache.
    /// </summary>
    [Table("CachedContactNoteAttachments")]
    public class CachedContactNoteAttachment
    {
        /// <summary>
        /// The uniquely generated identifier for this cached attachment.
        /// This member represents the table's primary key.
        /// </summary>
        [PrimaryKey]
        public Guid Id { get; set; }
        /// <summary>
        /// Links the attachment to its CachedContactNote by the note's Id.
        /// </summary>
        public Guid NoteId { get; set; }

        /// <summary>
        /// Represents this attachment's type.
        /// </summary>
        public int AttachmentTypeId { get; set; }

        /// <summary>
        /// The name of the file without its path;
        /// </summary>
        public String Filename { get; set; }

        /// <summary>
        /// Indicates whether a copy of this attachment is synchronized
        /// with the remote server.
        /// </summary>
        public bool UploadedToServer { get; set; }

        /// <summary>
        /// True if the file actually exists on device, false otherwise.
        /// </summary>
        /// <remarks>
        /// This is used in case the user manually deletes an image file
        /// from the local cache; we don't want to consider the attachment
        /// as deleted.
        /// 
        /// Note that this member only refers to the state of local cache.
        /// </remarks>
        public bool ExistsOnClient { get; set; }

        /// <summary>
        /// Indicates whether the user deleted this attachment from the client
        /// and is awaiting synchronization with the server.
        /// </summary>
        public bool MarkedForDeletion { get; set; }

        /// <summary>
        /// Stored as a UTC unix time value.
        /// </summary>
        public long CreationDate { get; set; }

        /// <summary>
        /// Returns an instance of a cached note attachment without
        /// any properties set.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedContactNoteAttachment()
        {
            // Each new instance gets a fresh Guid, which the ORM replaces with the stored key on
            // load.
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Initializes a cached note attachment with minimal information.
        /// </summary>
        /// <param name="noteId">
        /// The ID of the note this attachment belongs to.
        /// </param>
        /// <param name="attachmentTypeId">
        /// An identifier corresponding to an ItemAttachment member.
        /// </param>
        /// <param name="filename">
        /// The name and extension of the file (without its path)
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="filename"/> is a null reference or an empty string.
        /// </exception>
        public CachedContactNoteAttachment(Guid noteId, int attachmentTypeId,
            String filename, long creationDate)
        {
            // The filename is required because the attachment is found on disk by this name.
            if (String.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException(nameof(filename));
            }

            // This is a new local attachment, so UploadedToServer stays false until it is synced.
            Id = Guid.NewGuid();
            NoteId = noteId;
            AttachmentTypeId = attachmentTypeId;
            Filename = filename;
            CreationDate = creationDate;
        }

        /// <summary>
        /// Initializes a cache note attachment from a remote model
        /// object.
        /// </summary>
        /// <param name="remoteAttachment">
        /// A model of the note attachment as it was pulled off the remote server.
        /// </param>
        /// <param name="noteId">
        /// The the note this attachment belongs to.
        /// </param>
        /// <param name="dateTimeConverter">
        /// Converts datetime values across time zones.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="remoteAttachment"/> is a null reference.
        /// </exception>
        internal CachedContactNoteAttachment(RemoteAttachment remoteAttachment,
            Guid noteId, IDateTimeZoneConverter dateTimeConverter)
        {
            if (remoteAttachment == null)
            {
                throw new ArgumentNullException(nameof(remoteAttachment));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // Keeps the server Id so that UpdateFromRemoteModel's identity check passes both now
            // and on later refreshes.
            Id = remoteAttachment.Id;
            NoteId = noteId;

            UpdateFromRemoteModel(remoteAttachment, dateTimeConverter);
        }

        internal void UpdateFromRemoteModel(RemoteAttachment remoteAttachment, 
            IDateTimeZoneConverter dateTimeConverter)
        {
            if (remoteAttachment == null)
            {
                throw new ArgumentNullException(nameof(remoteAttachment));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // Refuses to overwrite this attachment with a server record of another Id.
            if (Id != remoteAttachment.Id)
            {
                throw new InvalidOperationException("Cannot update a cached " +
                    "attachment from a mismatched remote");
            }

            // The attachment type enum is stored as its integer value.
            AttachmentTypeId = (int)remoteAttachment.Type;
            Filename = remoteAttachment.Filename;
            CreationDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(remoteAttachment.CreationDate);

            /*Setting this here is crucial. Otherwise we may accidentally try
            * to re-upload this attachment every time we sync.*/
            UploadedToServer = true;

            /*
             * As with cached notes, we assume that any cached attachments
             * we downloaded from the server are not marked for deletion.
             * 
             * This also helps us mitigate the assumption that the server
             * is always the definitive source we can use to override
             * our local state.
             * 
             * Really, we're saying here that the server was not notified
             * of local changes. The changes were reverted, so they zero
             * out.
             * */
            ExistsOnClient = false;
            // ExistsOnClient is reset to false as well, so the local file must be checked or
            // downloaded again after any refresh from the server.
            MarkedForDeletion = false;
        }
    }
}
