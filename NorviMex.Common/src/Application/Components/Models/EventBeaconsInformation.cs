namespace NorviMex.Common.Application.Components.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the geo location and beacon information for an event.
    /// </summary>
    public class EventBeaconsInformation
    {
        /// <summary>
        /// Event's identifier
        /// </summary>
        [JsonProperty("eventId")]
        public long EventId { get; set; }

        /// <summary>
        /// Location (client's center) latitude.
        /// </summary>
        [JsonProperty("lat")]
        public double LocationLatitude { get; set; }

        /// <summary>
        /// Location (client's center) longitude
        /// </summary>
        [JsonProperty("lng")]
        public double LocationLongitude { get; set; }

        /// <summary>
        /// Location's radius (in meters from the center for Geofencing)
        /// </summary>
        [JsonProperty("radius")]
        public double LocationRadius { get; set; }

        /// <summary>
        /// Related notifciations (aka beacons configured in this instance of the event to notify)
        /// </summary>
        [JsonProperty("beacons")]
        public IEnumerable<BeaconNotification> AssociatedNotifications { get; set; }
    }
}
