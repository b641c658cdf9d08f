using System;

namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// An event or trade fair, as the server lists it; the app extends it for its screens.
    /// </summary>
    public class NorviMexEvent
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string LogoImageURL { get; set; }

        public string EventWebsiteAddress { get; set; }

        public string OrganizerWebsiteAddress { get; set; }

        public string OrganizerName { get; set; }

        public string CoverImageURL { get; set; }

        public string CountryName { get; set; }

        public string CityName { get; set; }

        public string Address { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Radius of the event's geofence, in metres.
        /// </summary>
        public double InfluenceRadius { get; set; }

        public bool UserIsFollowing { get; set; }

        public bool HasExhibitors { get; set; }

        public bool HasActiveSurveys { get; set; }

        public bool HasGallery { get; set; }

        public bool HasNews { get; set; }

        public bool HasStreamingVideos { get; set; }

        /// <summary>
        /// Optional banner; null when the event has none.
        /// </summary>
        public EventBanner Banner { get; set; }

        /// <summary>
        /// True while the current time lies between the start and the end date.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                var now = DateTime.Now;
                return this.StartDate <= now && now <= this.EndDate;
            }
        }

        public NorviMexEvent()
        {
        }

        /// <summary>
        /// Copies every field of the source; the banner instance is shared.
        /// </summary>
        public NorviMexEvent(NorviMexEvent source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            this.Id = source.Id;
            this.Name = source.Name;
            this.Description = source.Description;
            this.StartDate = source.StartDate;
            this.EndDate = source.EndDate;
            this.LogoImageURL = source.LogoImageURL;
            this.EventWebsiteAddress = source.EventWebsiteAddress;
            this.OrganizerWebsiteAddress = source.OrganizerWebsiteAddress;
            this.OrganizerName = source.OrganizerName;
            this.CoverImageURL = source.CoverImageURL;
            this.CountryName = source.CountryName;
            this.CityName = source.CityName;
            this.Address = source.Address;
            this.Latitude = source.Latitude;
            this.Longitude = source.Longitude;
            this.InfluenceRadius = source.InfluenceRadius;
            this.UserIsFollowing = source.UserIsFollowing;
            this.HasExhibitors = source.HasExhibitors;
            this.HasActiveSurveys = source.HasActiveSurveys;
            this.HasGallery = source.HasGallery;
            this.HasNews = source.HasNews;
            this.HasStreamingVideos = source.HasStreamingVideos;
            this.Banner = source.Banner;
        }
    }
}
