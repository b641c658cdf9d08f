/*
 * Row of the ExhibitorCountries table listing a country code and name for an event, with a
 * constructor that copies the three values unchecked.
 */
using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("ExhibitorCountries")]
    internal class CachedExhibitorCountry
    {
        public long EventId { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }

        public CachedExhibitorCountry() { }

        public CachedExhibitorCountry(long eventId, string countryCode, string countryName)
        {
            this.EventId = eventId;
            this.CountryCode = countryCode;
            this.CountryName = countryName;
        }
    }
}
