/*
 * Criteria for filtering an event's exhibitors by text, pavilion, country and universe, with a
 * comparison that tells whether two requests ask for the same thing.
 */
namespace NorviMex.Common.DataModels.Requests
{
    public class ExhibitorsFilterRequest
    {
        public long EventId { get; private set; }
        
        public string TextFilter { get; private set; }
        
        public int? PavilionId { get; private set; }
        
        public string CountryCode { get; private set; }

        public string Universe { get; private set; }
        
        public ExhibitorsFilterRequest(long eventId, string textFilter, int? pavilionId, string countryCode, string universe)
        {
            this.EventId = eventId;
            this.TextFilter = textFilter;
            this.PavilionId = pavilionId;
            this.CountryCode = countryCode;
            this.Universe = universe;
        }

        public bool IsEquivalentTo(ExhibitorsFilterRequest other)
        {
            if (other == null)
                return false;

            // All five fields must match. Strings compare ordinally and case-sensitively, so null
            // differs from an empty string, and a null pavilion equals only another null. A null
            // argument returns false.
            return this.EventId == other.EventId
                && this.TextFilter == other.TextFilter
                && this.PavilionId == other.PavilionId
                && this.CountryCode == other.CountryCode
                && this.Universe == other.Universe;
        }
    }
}
