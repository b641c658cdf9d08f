using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Caching.Synchronization.Models;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Rows are keyed in practice by owner and event; no primary key is declared here.
    /// </summary>
    [Table("CachedEventContactManifests")]
    internal class CachedEventContactManifest
    {
        public string OwnerUsername { get; set; }
        public long EventId { get; set; }
        public string EventName { get; set; }
        public int ContactsAllowance { get; set; }

        /// <summary>
        /// Instantiates a new, default <see cref="NorviMex.Common.Caching.SQLite.Internals.Models.CachedEventContactManifest"/> instance.
        /// </summary>
        public CachedEventContactManifest() { }

        /// <summary>
        /// Instantiates a new <see cref="NorviMex.Common.Caching.SQLite.Internals.Models.CachedEventContactManifest"/> instance.
        /// </summary>
        /// <param name="ownerUsername">Username of the owner of the contact manifest.</param>
        /// <param name="eventId">Identifier of the event.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="contactsAllowance">Amount of contacts allowed for the event.</param>
        public CachedEventContactManifest(string ownerUsername, long eventId, string eventName, int contactsAllowance)
        {
            // An empty username is rejected too, even though the exception type names only null.
            if (string.IsNullOrEmpty(ownerUsername)) { throw new ArgumentNullException("ownerUsername"); }

            this.OwnerUsername = ownerUsername;
            this.EventId = eventId;
            // The event name may be null and is stored as given.
            this.EventName = eventName;
            this.ContactsAllowance = contactsAllowance;
        }

        /// <summary>
        /// Instantiates a new <see cref="NorviMex.Common.Caching.SQLite.Internals.Models.CachedEventContactManifest"/> instance
        /// that represents cached remote contact manifest data.
        /// </summary>
        /// <param name="ownerUsername">Username of the owner of the contact manifest.</param>
        /// <param name="manifest">Remote contact manifest data.</param>
        internal CachedEventContactManifest(string ownerUsername, RemoteContactManifest manifest)
        {
            // Same owner rule as the public constructor; the manifest supplies the remaining three
            // values.
            if (string.IsNullOrEmpty(ownerUsername)) { throw new ArgumentNullException("ownerUsername"); }
            if (manifest == null) { throw new ArgumentNullException("manifest"); }

            this.OwnerUsername = ownerUsername;
            this.EventId = manifest.EventId;
            this.EventName = manifest.EventName;
            this.ContactsAllowance = manifest.ContactsAllowance;
        }
    }
}
