/*
 * Row of the ExhibitionPavilions table naming a pavilion within an event.
 */
using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("ExhibitionPavilions")]
    internal class CachedExhibitionPavilion
    {
        public long EventId { get; set; }

        public long? PavilionId { get; set; }

        public string PavilionName { get; set; }

        /// <summary>
        /// SQLite.Net fills rows through this parameterless constructor.
        /// </summary>
        public CachedExhibitionPavilion() { }

        public CachedExhibitionPavilion(long eventId, long pavilionId, string pavilionName)
        {
            this.EventId = eventId;
            this.PavilionId = pavilionId;
            this.PavilionName = pavilionName;
        }

        /// <summary>
        /// Leaves PavilionId null, for a pavilion known only by name, whereas the three-argument
        /// constructor always stores an id.
        /// </summary>
        public CachedExhibitionPavilion(long eventId, string pavilionName)
        {
            this.EventId = eventId;
            this.PavilionName = pavilionName;
        }
    }
}
