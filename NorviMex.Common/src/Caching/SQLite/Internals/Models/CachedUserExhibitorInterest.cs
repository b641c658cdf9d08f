using SQLite.Net.Attributes;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents a user's interest in an exhibitor saved in
    /// local cache.
    /// </summary>
    [Table("UserExhibitorInterests")]
    internal class CachedUserExhibitorInterest
    {
        /// <summary>
        /// One row per event, company and user triple; none of the values is checked.
        /// </summary>
        public long EventId { get; set; }

        public long CompanyId { get; set; }

        public long UserId { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedUserExhibitorInterest() { }

        /// <summary>
        /// Initializes a cached exhibitor interest from minimal information.
        /// </summary>
        /// <param name="eventId">
        /// The id of the event the exhibitor takes part in.
        /// </param>
        /// <param name="companyId">
        /// The id of the exhibiting company.
        /// </param>
        /// <param name="userId">
        /// The id of the interested user.
        /// </param>
        public CachedUserExhibitorInterest(long eventId, long companyId, long userId)
        {   
            // Any value is accepted, including zero or negative ids.
            EventId = eventId;
            CompanyId = companyId;
            UserId = userId;
        }
    }
}
