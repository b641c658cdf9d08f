/*
 * One image of an album with its address, caption, cover flag, position and creation date, all
 * publicly settable.
 */
using System;
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Gallery
{
    public class AlbumImage
    {
        public long Id { get; set; }

        [JsonProperty("image")]
        public string ImageUrl { get; set; }

        public string Description { get; set; }

        [JsonProperty("face")]
        public bool IsCoverPage { get; set; }

        public int Index { get; set; }

        public DateTime CreationDate { get; set; }

        public AlbumImage()
        {

        }

        public AlbumImage(long id, string imageUrl, string description, bool isCoverPage, int indexImage, DateTime creationDate)
        {
            Id = id;
            ImageUrl = imageUrl;
            // A null caption becomes a single space here; the parameterless constructor and the
            // setter leave null as it is.
            Description = description != null ? description : " ";
            IsCoverPage = isCoverPage;
            Index = indexImage;
            CreationDate = creationDate;
        }
    }
}
