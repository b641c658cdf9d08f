/*
 * Photo album of an event with a name, description, cover image and creation date. Its images come
 * from the JSON images field or a later assignment, because the constructor does not set them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Gallery
{
    public class Album
    {
        public long Id { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public long EventId { get; private set; }

        [JsonProperty("face")]
        public string CoverImageUrl { get; private set; }

        public DateTime CreationDate { get; private set; }

        [JsonProperty("images")]
        public IEnumerable<AlbumImage> Images { get; set; }

        // Json deserialization friendly constructor
        public Album(long id, string name, string description, long eventId, string coverImageUrl, DateTime creationDate)
        {
            // Name and cover address must not be null and throw ArgumentException if they are;
            // empty strings and a null description are accepted.
            if (name == null)
                throw new ArgumentException("name");

            if (coverImageUrl == null)
                throw new ArgumentException("coverImageUrl");

            Id = id;
            Name = name;
            Description = description;
            CoverImageUrl = coverImageUrl;
            EventId = eventId;
            CreationDate = creationDate;
        }
    }
}
