namespace NorviMex.Common.Application.Components.Providers
{
    using Models;
    using System.Collections.Generic;

    /// <summary>
    /// Provides methods for retrieving beacons notifications.
    /// </summary>
    public interface IBeaconPayloadsProvider
    {
        /// <summary>
        /// Gets the beacon payloads for a given event's identifier.
        /// </summary>
        /// <returns>The beacon payloads for event identifier.</returns>
        /// <param name="eventId">Event identifier.</param>
        System.Threading.Tasks.Task<IEnumerable<BeaconNotification>> GetBeaconPayloadsForEventIdAsync(long eventId);

        /// <summary>
        /// Gets the beacons configuration for a subscribed events of the current logged-in user
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<IEnumerable<EventBeaconsInformation>> GetBeaconsConfigurationForCurrentUserAsync();
    }
}
