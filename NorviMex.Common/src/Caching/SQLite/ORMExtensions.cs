/*
 * Extension methods on a SQLite.Net connection that each fetch one cached contact, note or
 * attachment row by key, returning null rather than throwing when no row matches. Each method
 * rejects a null connection with ArgumentNullException before querying, and the contact lookup
 * also requires both usernames.
 */
using SQLite.Net;
using System;
using System.Linq;
using NorviMex.Common.Caching.SQLite.Internals.Models;

namespace NorviMex.Common.Caching.SQLite
{
    internal static class ORMExtensions
    {
        /// <summary>
        /// A contact row is matched only when owner username, contact username and event id all
        /// agree; eventId itself is not checked, so any long, including zero, is queried as given.
        /// </summary>
        internal static CachedNorviMexContact GetContactOrReturnNull(this SQLiteConnection connection, 
                                                                 string ownerUsername, 
                                                                 string contactUsername, 
                                                                 long eventId)
        {
            if(connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            // IsNullOrEmpty means an empty string also raises ArgumentNullException, not
            // ArgumentException.
            if (String.IsNullOrEmpty(ownerUsername))
            {
                throw new ArgumentNullException(nameof(ownerUsername));
            }

            if (String.IsNullOrEmpty(contactUsername))
            {
                throw new ArgumentNullException(nameof(contactUsername));
            }

            // FirstOrDefault yields null when nothing matches; if several rows match, only the
            // first is returned.
            return connection.Table<CachedNorviMexContact>()
                             .FirstOrDefault(cContact => (cContact.OwnerUsername == ownerUsername) &&
                                                         (cContact.EventId == eventId) &&
                                                         (cContact.ContactUsername == contactUsername));
        }

        internal static CachedContactNote GetNoteOrReturnNull(this SQLiteConnection connection,
                                                              Guid noteId)
        {
            if(connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            return connection.Table<CachedContactNote>().FirstOrDefault(cNote => cNote.Id == noteId);
        }

        internal static CachedContactNoteAttachment GetAttachmentOrReturnNull(this SQLiteConnection connection,
                                                                              Guid attachmentId)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            return connection.Table<CachedContactNoteAttachment>().FirstOrDefault(cAttachment => cAttachment.Id == attachmentId);
        }
    }
}
