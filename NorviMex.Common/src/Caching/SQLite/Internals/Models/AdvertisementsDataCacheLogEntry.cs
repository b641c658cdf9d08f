using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Records when the advertisements of an event were last
    /// synchronized into local cache.
    /// </summary>
    [Table("AdvertisementsDataCacheLog")]
    internal class AdvertisementsDataCacheLogEntry
    {
        /// <summary>
        /// Identifies the event whose advertisements were last synchronized.
        /// </summary>
        public long EventId { get; set; }

        /// <summary>
        /// When they were last synchronized, as a long value, the same form the other cached dates
        /// use.
        /// </summary>
        public long SynchronizationDate { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public AdvertisementsDataCacheLogEntry() { }

        /// <summary>
        /// Initializes a log entry from minimal information.
        /// </summary>
        /// <param name="eventId">
        /// The id of the event whose advertisements were synchronized.
        /// </param>
        /// <param name="synchronizationDate">
        /// The date of the synchronization.
        /// </param>
        public AdvertisementsDataCacheLogEntry(long eventId, long synchronizationDate)
        {   
            // Values are stored as given, with no checks.
            EventId = eventId;
            SynchronizationDate = synchronizationDate;
        }
    }
}
