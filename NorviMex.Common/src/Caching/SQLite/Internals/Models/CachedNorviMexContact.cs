using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents a cached address book contact.
    /// </summary>
    [Table("CachedNorviMexContacts")]
    internal class CachedNorviMexContact
    {
        /// <summary>
        /// Identifies the event this contact was saved for; together with the owner and contact
        /// usernames it scopes a contact row.
        /// </summary>
        public long EventId { get; set; }

        /// <summary>
        /// The username of this contact's owner, stored as a primary key.
        /// </summary>
        public String OwnerUsername { get; set; }

        /// <summary>
        /// The username of this contact, stored as a primary key.
        /// </summary>
        public String ContactUsername { get; set; }

        /// <summary>
        /// The name under which this contact was saved.
        /// If it was not manually set, it corresponds to the contact's
        /// full name.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// The contact's star rating.
        /// </summary>
        public int Rating { get; set; }

        /// <summary>
        /// The filename of the photo.
        /// </summary>
        public string PhotoFilename { get; set; }

        /// <summary>
        /// The unix timestamp of this contact's creation date.
        /// </summary>
        /// <remarks>
        /// We store this as an UTC unix time value.
        /// </remarks>
        public long CreationDate { get; set; }

        /// <summary>
        /// The unix timestamp of the contact's last update date.
        /// </summary>
        /// <remarks>
        /// We store this as an UTC unix time value.
        /// </remarks>
        public long UpdateDate { get; set; }

        /// <summary>
        /// Indicates whether a copy of this contact has been uploaded
        /// to the server.
        /// </summary>
        public bool UploadedToServer { get; set; }

        /// <summary>
        /// Indicates whether the user has deleted this contact from the client
        /// and is awaiting synchronization with the server.
        /// </summary>
        public bool MarkedForDeletion { get; set; }

        /// <summary>
        /// Returns an instance of a local cached contact without any properties set.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedNorviMexContact() { }

        /// <summary>
        /// Initializes a cached contact using minimal information about the contact.
        /// </summary>
        /// <param name="ownerUsername">
        /// The username of the user who owns this contact.
        /// </param>
        /// <param name="contactUsername">
        /// The username of the contact.
        /// </param>
        /// <param name="eventId">
        /// The ID of the event the contact belongs to.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="ownerUsername"/> or <paramref name="contactUsername"/>
        /// is an empty string or null.
        /// </exception>
        public CachedNorviMexContact(String ownerUsername, String contactUsername, long eventId)
        {
            // Both usernames are checked before any property is set, so a failed call never leaves
            // a half-built contact behind.
            if (String.IsNullOrEmpty(ownerUsername))
            {
                throw new ArgumentNullException(nameof(ownerUsername));
            }

            if (String.IsNullOrEmpty(contactUsername))
            {
                throw new ArgumentNullException(nameof(contactUsername));
            }

            OwnerUsername = ownerUsername;
            ContactUsername = contactUsername;
            EventId = eventId;
        }

        /// <summary>
        /// Initializes a cached contact from a remote model object.
        /// </summary>
        /// <param name="remoteContact">
        /// A model of the contact pulled off the remote server.
        /// </param>
        /// <param name="ownerUsername">
        /// The username of the user who owns this contact.
        /// </param>
        /// <param name="dateTimeConverter">
        /// Converts datetime values across time zones.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="remoteContact"/> is a null reference.
        /// </exception>
        public CachedNorviMexContact(RemoteContactWithIdentity remoteContact,
            string ownerUsername,
            IDateTimeZoneConverter dateTimeConverter)
        {
            // The converter is checked up front because UpdateFromRemoteModel dereferences it for
            // the creation date.
            if (remoteContact == null)
            {
                throw new ArgumentNullException(nameof(remoteContact));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            if (String.IsNullOrEmpty(ownerUsername))
            {
                throw new ArgumentNullException(nameof(ownerUsername));
            }

            // Identity fields are copied here and not in UpdateFromRemoteModel, which leaves them
            // alone on later refreshes; the name is seeded from the full name only once, so a
            // later alias survives updates.
            EventId = remoteContact.EventId;
            ContactUsername = remoteContact.Username;
            OwnerUsername = ownerUsername;
            Name = remoteContact.FullName;

            // UpdateFromRemoteModel sets UploadedToServer to true, so a contact built from a
            // server copy is never queued for upload.
            UpdateFromRemoteModel(remoteContact, dateTimeConverter);
        }

        /// <summary>
        /// Builds the server model from the cached row; the stored unix times are turned back into
        /// DateTime values and the contact username goes out as Username.
        /// </summary>
        internal RemoteContact AsRemoteModel(IDateTimeZoneConverter dateTimeConverter)
        {
            var remoteModel = new RemoteContact
            {
                /*
                    * The name parameter is used to save a type of custom alias to
                    * contacts we have in our address book. However, we currently
                    * don't make use of this feature within or client apps.
                    * */
                Name = Name,
                EventId = EventId,
                Rating = Rating,
                /*The dates are stored as UTC; the JSON writer takes local
                 * times, as the reader hands them back*/
                CreationDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(CreationDate),
                UpdateDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(UpdateDate),
                Username = ContactUsername //When sending to the server, the name comes off the SessionInfo class.
            };

            return remoteModel;
        }

        internal void UpdateFromRemoteModel(RemoteContactWithIdentity remoteContact,
            IDateTimeZoneConverter dateTimeConverter)
        {
            if (remoteContact == null)
            {
                throw new ArgumentNullException(nameof(remoteContact));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            /*
             * We assume the username is already set and no
             * comparison with the remote object's value is necessary.
             * 
             * We don't want to update the name either since
             * the user may have aliased this contact.
             * */
            Rating = remoteContact.Rating;
            // Only the file name part of the photo URL is kept, so a URL ending in a slash yields
            // an empty name and a null URL yields null.
            PhotoFilename = System.IO.Path.GetFileName(remoteContact.PhotoUrl);
            // UpdateDate is deliberately left as it is; only the creation date is refreshed from
            // the server.
            CreationDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(remoteContact.CreationDate);

            /*
             * We don't set UpdateDate here because it could interfere
             * with synchronization decisions.
             * */

            /*
             * Anything that is downloaded from the server by pulling a remote model
             * is assumed to be already uploaded. This is not to be confused
             * with the case where the cached model was first downloaded to the client,
             * modified and then exported to a remote model (an action that should set
             * this to false)
             * */
            UploadedToServer = true;
        }
    }
}
