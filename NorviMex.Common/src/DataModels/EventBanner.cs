namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// Advertising banner shown on an event's details.
    /// </summary>
    public class EventBanner
    {
        /// <summary>
        /// Stored and parcelled as its integer value.
        /// </summary>
        public enum BannerApprovalStatus
        {
            Pending = 0,
            Approved = 1,
            Rejected = 2
        }

        public string ImageUrl { get; set; }

        public string TargetLink { get; set; }

        public BannerApprovalStatus ApprovalStatus { get; set; }

        public bool IsActive { get; set; }

        public bool IsValidated { get; set; }
    }
}
