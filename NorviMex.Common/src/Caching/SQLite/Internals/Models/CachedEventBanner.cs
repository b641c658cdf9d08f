using System;
using SQLite.Net.Attributes;
using NorviMex.Common.DataModels;


namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Banners are stored per event, with no key of their own, so rows are picked by EventId.
    /// </summary>
    [Table("CachedEventBanners")]
    public class CachedEventBanner
    {
        public long EventId { get; set; }
        public String ImageUrl { get; set; }
        public String TargetLink { get; set; }
        public int ApprovalStatusCode { get; set; }
        public bool IsActive { get; set; }
        public bool IsValidated { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedEventBanner() { }

        /// <summary>
        /// Initializes a cached event banner from a banner model.
        /// </summary>
        /// <param name="source">
        /// The banner to store in cache.
        /// </param>
        /// <param name="eventId">
        /// The id of the event the banner belongs to.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="source"/> is a null reference.
        /// </exception>
        public CachedEventBanner(EventBanner source, long eventId)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            EventId = eventId;
            ImageUrl = source.ImageUrl;
            TargetLink = source.TargetLink;
            // The approval status is stored as its integer value and cast back in ToModel, so
            // renumbering the enum changes how stored rows are read.
            ApprovalStatusCode = (int)source.ApprovalStatus;
            IsActive = source.IsActive;
            IsValidated = source.IsValidated;
        }

        /// <summary>
        /// Returns an EventBanner object representing
        /// an event banner stored in cache.
        /// </summary>
        public EventBanner ToModel()
        {
            var model = new EventBanner
            {
                ImageUrl = ImageUrl,
                TargetLink = TargetLink,
                ApprovalStatus = (EventBanner.BannerApprovalStatus)ApprovalStatusCode,
                IsActive = IsActive,
                IsValidated = IsValidated
            };

            return model;
        }
    }
}
