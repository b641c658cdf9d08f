/*
 * Row of the ExhibitorsDataCacheLog table recording, per event, a synchronization date stored as a
 * long. The constructor copies both values as given.
 */
using SQLite.Net.Attributes;
using SQLite.Net.Interop;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("ExhibitorsDataCacheLog")]
    internal class ExhibitorsDataCacheLogEntry
    {
        public long EventId { get; set; }
        public long SynchronizationDate { get; set; }

        public ExhibitorsDataCacheLogEntry() { }

        public ExhibitorsDataCacheLogEntry(long eventId, long synchronizationDate)
        {
            this.EventId = eventId;
            this.SynchronizationDate = synchronizationDate;
        }
    }
}
