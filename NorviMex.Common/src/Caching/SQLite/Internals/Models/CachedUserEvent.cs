using System;
using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents a user's participation in an event saved in
    /// local cache.
    /// </summary>
    [Table("CachedUserEvents")]
    public class CachedUserEvent
    {
        /// <summary>
        /// A row only links a username to an event; repeated calls can store duplicate pairs unless
        /// the table constrains them.
        /// </summary>
        public String Username { get; set; }
        public long EventId { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedUserEvent() { }

        /// <summary>
        /// Initializes a cached user event from minimal information.
        /// </summary>
        /// <param name="username">
        /// Username of a user participating in an event.
        /// </param>
        /// <param name="eventId">
        /// The id of the event in which the user is participating.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="username"/> is either an empty string or null.
        /// </exception>
        public CachedUserEvent(String username, long eventId)
        {
            // Only the username is checked; any event id, including zero, is accepted.
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            Username = username;
            EventId = eventId;
        }
    }
}
