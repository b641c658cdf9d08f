using System;
using SQLite.Net.Attributes;
using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents a cached advertisement object.
    /// </summary>
    [Table("CachedAdvertisements")]
    public class CachedAdvertisement
    {
        /// <summary>
        /// Advertisement ID is stored as a GUID string.
        /// </summary>
        public String Id { get; set; }
        /// <summary>
        /// Stores the URL this advertisement points to.
        /// </summary>
        public String LinkUrl { get; set; }

        /// <summary>
        /// Contains the URL to the advertisement image file.
        /// </summary>
        public String ImageUrl { get; set; }
        /// <summary>
        /// Keeps the count of how many times the advertisement
        /// has been clicked.
        /// </summary>
        public long ClickCount { get; set; }

        /// <summary>
        /// Keeps the count of how many times the advertisement
        /// has been shown.
        /// </summary>
        public long ScreenImpressionCount { get; set; }

        /// <summary>
        /// Ties the advertisement to an event so that rows can be filtered per event.
        /// </summary>
        public long EventId { get; set; }

        /// <summary>
        /// Represents the date the advertisement was created,
        /// in UTC unixtime.
        /// </summary>
        public long CreationDate { get; set; }

        /// <summary>
        /// Returns an empty cached advertisement object.
        /// </summary>
        public CachedAdvertisement() { }

        /// <summary>
        /// Initializes a new cached advertisement object
        /// based off an advertisement model.
        /// </summary>
        public CachedAdvertisement(Advertisement advertisement,
            IDateTimeZoneConverter dateTimeConverter)
        {
            if (advertisement == null)
            {
                throw new ArgumentNullException(nameof(advertisement));
            }
            else if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // The Guid is stored as text and parsed back in ToModel.
            var id = advertisement.Id.ToString();
            var utcUnixtimestamp = dateTimeConverter.ConvertDateTimeToUTCUnixTime(advertisement.CreationDate);

            Id = id;
            LinkUrl = advertisement.LinkUrl;
            ImageUrl = advertisement.ImageUrl;
            ClickCount = advertisement.ClickCount;
            ScreenImpressionCount = advertisement.ScreenImpressionCount;
            EventId = advertisement.EventId;
            CreationDate = utcUnixtimestamp;
        }

        /// <summary>
        /// Nothing is checked here; an id that is not a Guid string will make Guid.Parse in ToModel
        /// throw.
        /// </summary>
        public CachedAdvertisement(String id, String linkUrl, String imageUrl,
            long clickCount, long screenImpressionCount, long eventId, long creationDate)
        {
            Id = id;
            LinkUrl = linkUrl;
            ImageUrl = imageUrl;
            ClickCount = clickCount;
            ScreenImpressionCount = screenImpressionCount;
            EventId = eventId;
            CreationDate = creationDate;
        }
        /// <summary>
        /// Converts a cached advertisement model into an Advertisement object.
        /// </summary>
        public Advertisement ToModel(IDateTimeZoneConverter dateTimeConverter)
        {
            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // The stored UTC value is turned into the device's local time.
            var creationDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(CreationDate);
            return new Advertisement(Guid.Parse(Id), LinkUrl, ImageUrl,
                ClickCount, ScreenImpressionCount, EventId, creationDate);
        }
    }
}
