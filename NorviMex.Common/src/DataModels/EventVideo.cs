/*
 * Video published for an event, with a translated title and description, a thumbnail and a YouTube
 * address. It is read from JSON in which the two addresses arrive as urlImage and urlYoutube, and
 * every value is fixed by the constructor.
 */
using System;
using Newtonsoft.Json;
using NorviMex.Common.Internationalization;

namespace NorviMex.Common.DataModels
{
    public class EventVideo
    {
        #region Public properties

        public long Id { get; private set; }

        public TranslatedString Title { get; private set; }

        public TranslatedString Description { get; private set; }

        [JsonProperty("urlImage")]
        public string ThumbnailImageAddress { get; private set; }

        [JsonProperty("urlYoutube")]
        public string YoutubeVideoAddress { get; private set; }

        public DateTime PublicationDate { get; private set; }
        #endregion

        #region Constructor

        // Json deserialization friendly constructor
        public EventVideo(long id, TranslatedString title, TranslatedString description, string thumbnailImageAddress, string youtubeVideoAddress, DateTime publicationDate)
        {
            // Title, description and the video address are required and throw
            // ArgumentNullException when missing. An empty address also counts as missing, while
            // the thumbnail may be null or empty.
            if (title == null)
                throw new ArgumentNullException("title");

            if (description == null)
                throw new ArgumentNullException("description");

            if (string.IsNullOrEmpty(youtubeVideoAddress))
                throw new ArgumentNullException("youtubeVideoAddress");

            Id = id;
            Title = title;
            Description = description;
            ThumbnailImageAddress = thumbnailImageAddress;
            YoutubeVideoAddress = youtubeVideoAddress;
            PublicationDate = publicationDate;
        }

        #endregion
    }
}
