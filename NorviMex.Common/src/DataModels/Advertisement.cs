/*
 * Holds one advertisement as read from JSON keyed by the single letters a to g, with its link,
 * image, click count, impression count, owning event id and creation date. Every value is set once
 * by the constructor and cannot be changed from outside the class.
 */
using System;
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels
{
    public class Advertisement
    {
        #region Properties

        [JsonProperty("a")]
        public Guid Id { get; private set; }

        [JsonProperty("b")]
        public string LinkUrl { get; private set; }

        [JsonProperty("c")]
        public string ImageUrl { get; private set; }

        [JsonProperty("d")]
        public long ClickCount { get; private set; }

        [JsonProperty("e")]
        public long ScreenImpressionCount { get; private set; }

        [JsonProperty("f")]
        public long EventId { get; private set; }

        [JsonProperty("g")]
        public DateTime CreationDate { get; private set; }

        #endregion

        #region Constructors

        // Json deserialization friendly constructor
        public Advertisement(Guid id, string linkUrl, string imageUrl, long clickCount, long screenImpressionCount, long eventId, DateTime creationDate)
        {
            // Only the image address is required: a null or empty imageUrl throws, while linkUrl
            // and both counts are stored unchecked, so a null link or a negative count passes
            // through.
            if (string.IsNullOrEmpty(imageUrl))
                throw new ArgumentNullException("imageUrl");

            Id = id;
            LinkUrl = linkUrl;
            ImageUrl = imageUrl;
            ClickCount = clickCount;
            ScreenImpressionCount = screenImpressionCount;
            EventId = eventId;
            CreationDate = creationDate;
        }

        #endregion
    }
}
