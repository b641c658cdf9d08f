/*
 * Row of the ExhibitorProducts table describing one product of a company in an event: its brand,
 * plus its name, field and category in Spanish and English.
 */
using SQLite.Net.Attributes;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    [Table("ExhibitorProducts")]
    internal class CachedExhibitorProduct
    {
        public long CompanyId { get; set; }
        public long EventId { get; set; }
        /// <summary>
        /// This property is nullable, but the constructor takes a plain long, so a null value only
        /// comes from a row read back or from the parameterless constructor.
        /// </summary>
        public long? ProductId { get; set; }
        public string BrandName { get; set; }
        public string NameES { get; set; }
        public string NameEN { get; set; }
        public string FieldNameES { get; set; }
        public string FieldNameEN { get; set; }
        public string CategoryNameEN { get; set; }
        public string CategoryNameES { get; set; }

        public CachedExhibitorProduct() { }

        /// <summary>
        /// Positional callers must pass field and category names Spanish first, then English.
        /// Assignments go by name, so the property order differs from the parameter order.
        /// </summary>
        public CachedExhibitorProduct(
            long companyId, 
            long eventId, 
            long productId, 
            string brandName, 
            string nameES, 
            string nameEN, 
            string fieldNameES, 
            string fieldNameEN, 
            string categoryNameES, 
            string categoryNameEN)
        {
            this.CompanyId = companyId;
            this.EventId = eventId;
            this.ProductId = productId;
            this.BrandName = brandName;
            this.NameES = nameES;
            this.NameEN = nameEN;
            this.FieldNameEN = fieldNameEN;
            this.FieldNameES = fieldNameES;
            this.CategoryNameEN = categoryNameEN;
            this.CategoryNameES = categoryNameES;
        }
    }
}
