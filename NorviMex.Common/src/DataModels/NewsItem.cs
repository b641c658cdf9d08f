/*
 * News article read from JSON: author, publication date, cover image address, translated headline,
 * content and topic. The JSON names author, urlImage, title and tags map onto the renamed
 * properties, and every value is set once by the constructor.
 */
using System;
using Newtonsoft.Json;
using NorviMex.Common.Internationalization;

namespace NorviMex.Common.DataModels
{
    public class NewsItem
    {
        #region Public properties

        public long Id { get; private set; }

        [JsonProperty("author")]
        public string AuthorName { get; private set; }

        public DateTime PublicationDate { get; private set; }

        [JsonProperty("urlImage")]
        public string CoverImageAddress { get; private set; }

        [JsonProperty("title")]
        public TranslatedString Headline { get; private set; }

        public TranslatedString Content { get; private set; }

        [JsonProperty("tags")]
        public TranslatedString Topic { get; private set; }

        #endregion

        #region Constructor

        // Json deserialization friendly constructor
        public NewsItem(long id, string authorName, DateTime publicationDate, string coverImageAddress, TranslatedString headline, TranslatedString content, TranslatedString topic)
        {
            // Headline and content are necessary items
            if (headline == null)
                throw new ArgumentNullException("headline");

            // Topic is required just like headline and content, and all three throw
            // ArgumentNullException when null, whereas the author name and the cover address may
            // be null.
            if (content == null)
                throw new ArgumentNullException("content");

            if (topic == null)
                throw new ArgumentNullException("topic");

            Id = id;
            AuthorName = authorName;
            PublicationDate = publicationDate;
            CoverImageAddress = coverImageAddress;
            Headline = headline;
            Content = content;
            Topic = topic;
        }
        
        #endregion
    }
}
