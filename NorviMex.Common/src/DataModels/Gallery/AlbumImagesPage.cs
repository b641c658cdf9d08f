/*
 * One page of album images read from JSON, with flags that mark whether it is the first or the
 * last page.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Gallery
{
    public class AlbumImagesPage
    {
        [JsonProperty("content")]
        public IEnumerable<AlbumImage> Images { get; set; }

        [JsonProperty("last")]
        public bool IsLast { get; set; }

        [JsonProperty("first")]
        public bool IsFirst { get; set; }
    }
}
