using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Caching.Synchronization.Models;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Records which beacon has been shown to which user in which event, one row per user, event
    /// and beacon.
    /// </summary>
    [Table("CachedBeaconDisplayHistory")]
    public class CachedBeaconDisplayHistory
    {
        public String Username { get; set; }
        public long EventId { get; set; }
        public Guid BeaconGuid { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedBeaconDisplayHistory() { }

        /// <summary>
        /// Initializes a beacon display history entry from minimal information.
        /// </summary>
        /// <param name="username">
        /// Username of the user the beacon was shown to.
        /// </param>
        /// <param name="eventId">
        /// The id of the event the beacon belongs to.
        /// </param>
        /// <param name="beaconGuid">
        /// The identifier of the beacon that was shown.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="username"/> is either an empty string or null.
        /// </exception>
        public CachedBeaconDisplayHistory(String username, long eventId, Guid beaconGuid)
        {
            // Only the username is checked; an empty beacon Guid is accepted as it is.
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            Username = username;
            EventId = eventId;
            BeaconGuid = beaconGuid;
        }
    }
}
