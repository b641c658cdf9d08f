using NorviMex.Common.Internationalization;

namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// A product an exhibitor shows, with its translated name, field and category.
    /// </summary>
    public class ExhibitorProduct
    {
        public long Id { get; private set; }

        public TranslatedString Name { get; private set; }

        public string BrandName { get; private set; }

        public TranslatedCompoundValue Field { get; private set; }

        public TranslatedCompoundValue Category { get; private set; }

        // Json deserialization friendly constructor
        public ExhibitorProduct(long id, TranslatedString name, string brandName, TranslatedCompoundValue field,
            TranslatedCompoundValue category)
        {
            this.Id = id;
            this.Name = name;
            this.BrandName = brandName;
            this.Field = field;
            this.Category = category;
        }
    }
}
