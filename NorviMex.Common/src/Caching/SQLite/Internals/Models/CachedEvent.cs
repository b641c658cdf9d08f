/*
 * Maps an event model to a row of the CachedEvents table and back. The constructor copies each
 * field of the model and turns both dates into UTC Unix time through the given converter. ToModel
 * reverses this, turning the numbers back into local time with the converter it is given. Whether
 * the user follows the event comes from the caller, because the row does not hold it.
 */
using System;
using SQLite.Net.Attributes;
using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// An event saved in the local cache; its banner is kept in CachedEventBanners and whether the
    /// user follows it in CachedUserEvents.
    /// </summary>
    [Table("CachedEvents")]
    public class CachedEvent
    {
        /// <summary>
        /// Primary key, taken from the model's Id: the table holds at most one row per event id.
        /// </summary>
        [PrimaryKey]
        public long EventId { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        /// <summary>
        /// Unix time in UTC as given by the converter; ToModel turns it back into local time.
        /// </summary>
        public long StartDate { get; set; }
        public long EndDate { get; set; }
        public String LogoImageURL { get; set; }
        public String EventWebsiteAddress { get; set; }
        public String OrganizerWebsiteAddress { get; set; }
        public String OrganizerName { get; set; }
        public String CoverImageURL { get; set; }
        public String CountryName { get; set; }
        public String CityName { get; set; }
        public String Address { get; set; }
        /// <summary>
        /// Copied in both directions as given; no range is checked for latitude, longitude or the
        /// radius.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double InfluenceRadius { get; set; }
        /// <summary>
        /// The Has flags are copied unchanged in both directions.
        /// </summary>
        public bool HasExhibitors { get; set; }
        public bool HasActiveSurveys { get; set; }
        public bool HasGallery { get; set; }
        public bool HasNews { get; set; }
        public bool HasStreamingVideos { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedEvent() { }

        /// <summary>
        /// Initializes a cached event from an event model; dates are stored as UTC Unix time.
        /// </summary>
        public CachedEvent(NorviMexEvent source, IDateTimeZoneConverter dateTimeConverter)
        {
            // Both arguments are checked before any property is set, so a null argument throws
            // before anything is copied.
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            EventId = source.Id;
            Name = source.Name;
            Description = source.Description;
            // A number here, so rows keep no DateTime and no time zone; both dates use the same
            // converter.
            StartDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(source.StartDate);
            EndDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(source.EndDate);
            LogoImageURL = source.LogoImageURL;
            EventWebsiteAddress = source.EventWebsiteAddress;
            OrganizerWebsiteAddress = source.OrganizerWebsiteAddress;
            OrganizerName = source.OrganizerName;
            CoverImageURL = source.CoverImageURL;
            CountryName = source.CountryName;
            CityName = source.CityName;
            Address = source.Address;
            Latitude = source.Latitude;
            Longitude = source.Longitude;
            InfluenceRadius = source.InfluenceRadius;
            HasExhibitors = source.HasExhibitors;
            HasActiveSurveys = source.HasActiveSurveys;
            HasGallery = source.HasGallery;
            HasNews = source.HasNews;
            HasStreamingVideos = source.HasStreamingVideos;
        }

        /// <summary>
        /// Returns the event this row stores, in local time, followed by the user when
        /// isPinnedToUser is true. The banner is left null.
        /// </summary>
        public NorviMexEvent ToModel(IDateTimeZoneConverter dateTimeConverter, bool isPinnedToUser)
        {
            // Needed because both stored dates must be converted back to local time.
            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // Builds a new model on each call; UserIsFollowing comes from isPinnedToUser and not
            // from this row.
            return new NorviMexEvent
            {
                Id = EventId,
                Name = Name,
                Description = Description,
                StartDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(StartDate),
                EndDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(EndDate),
                LogoImageURL = LogoImageURL,
                EventWebsiteAddress = EventWebsiteAddress,
                OrganizerWebsiteAddress = OrganizerWebsiteAddress,
                OrganizerName = OrganizerName,
                CoverImageURL = CoverImageURL,
                CountryName = CountryName,
                CityName = CityName,
                Address = Address,
                Latitude = Latitude,
                Longitude = Longitude,
                InfluenceRadius = InfluenceRadius,
                UserIsFollowing = isPinnedToUser,
                HasExhibitors = HasExhibitors,
                HasActiveSurveys = HasActiveSurveys,
                HasGallery = HasGallery,
                HasNews = HasNews,
                HasStreamingVideos = HasStreamingVideos
            };
        }
    }
}
