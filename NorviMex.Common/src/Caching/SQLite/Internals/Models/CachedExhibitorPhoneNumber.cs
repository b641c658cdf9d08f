/*
 * Row of the ExhibitorPhoneNumbers table holding one phone number for a company in an event, so a
 * company with several numbers has several rows.
 */
using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("ExhibitorPhoneNumbers")]
    internal class CachedExhibitorPhoneNumber
    {
        public long CompanyId { get; set; }
        public long EventId { get; set; }

        /// <summary>
        /// Mapped to the Id column. The constructor leaves it null.
        /// </summary>
        [Column("Id")]
        public long? RowId { get; set; }
        public string PhoneNumber { get; set; }

        public CachedExhibitorPhoneNumber() { }

        public CachedExhibitorPhoneNumber(long companyId, long eventId, string phoneNumber)
        {
            this.CompanyId = companyId;
            this.EventId = eventId;
            this.PhoneNumber = phoneNumber;
        }

    }
}
