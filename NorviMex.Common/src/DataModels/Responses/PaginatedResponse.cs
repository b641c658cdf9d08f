/*
 * One page of a paged JSON listing, with its items, the page's position, the page and item totals,
 * and the sort criteria.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Responses
{
    public class PaginatedResponse<TContent>
    {
        [JsonProperty("content")]
        public IEnumerable<TContent> Contents { get; set; }

        [JsonProperty("last")]
        public bool IsLastPage { get; set; }

        [JsonProperty("totalPages")]
        public long TotalPages { get; set; }

        [JsonProperty("totalElements")]
        public long TotalElements { get; set; }

        /// <summary>
        /// PageCount holds the JSON size field; the number of pages is in TotalPages.
        /// </summary>
        [JsonProperty("size")]
        public long PageCount { get; set; }

        [JsonProperty("number")]
        public long PageNumber { get; set; }

        /// <summary>
        /// Sort data is left untyped as object.
        /// </summary>
        [JsonProperty("sort")]
        public object SortCriteria { get; set; }

        [JsonProperty("first")]
        public bool IsFirstPage { get; set; }
        
        [JsonProperty("numberOfElements")]
        public long NumberOfElements { get; set; }
    }
}
