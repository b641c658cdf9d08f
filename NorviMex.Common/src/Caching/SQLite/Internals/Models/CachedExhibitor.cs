/*
 * One row of the Exhibitors table holding a company's details as shown for a single event: contact
 * data, location by country, state and city, stand, pavilion, universe, and product text in
 * English and Spanish. Because EventId is stored with each row, the same CompanyId can appear in
 * several events as separate rows.
 */
using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("Exhibitors")]
    internal class CachedExhibitor
    {
        public long CompanyId { get; set; }
        public long EventId { get; set; }
        public string Name { get; set; }
        public string ContactEmail { get; set; }
        public string Website { get; set; }
        public string PhysicalAddress { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string CityName { get; set; }
        public string StateName { get; set; }
        public string StandNumber { get; set; }
        /// <summary>
        /// PavilionId is a plain long here while CachedExhibitionPavilion holds a long?, so a
        /// missing pavilion id cannot be stored as null in this table.
        /// </summary>
        public long PavilionId { get; set; }
        public string PavilionName { get; set; }
        public string Universe { get; set; }
        public string ProductEN { get; set; }
        public string ProductES { get; set; }

        /// <summary>
        /// Used by SQLite.Net when reading rows back.
        /// </summary>
        public CachedExhibitor() { }

        /// <summary>
        /// Copies every argument into the property of the same name. Nothing is checked, so null
        /// strings are stored as given.
        /// </summary>
        public CachedExhibitor(
            long companyId, 
            long eventId, 
            string name, 
            string contactEmail, 
            string website, 
            string physicalAddress, 
            string countryCode, 
            string countryName, 
            string cityName, 
            string stateName, 
            string standNumber, 
            long pavilionId, 
            string pavilionName, 
            string universe, 
            string productEN, 
            string productES)
        {
            this.CompanyId = companyId;
            this.EventId = eventId;
            this.Name = name;
            this.ContactEmail = contactEmail;
            this.Website = website;
            this.PhysicalAddress = physicalAddress;
            this.CountryCode = countryCode;
            this.CountryName = countryName;
            this.CityName = cityName;
            this.StateName = stateName;
            this.StandNumber = standNumber;
            this.PavilionId = pavilionId;
            this.PavilionName = pavilionName;
            this.Universe = universe;
            this.ProductEN = productEN;
            this.ProductES = productES;
        }
    }
}
