namespace NorviMex.Common.Application.Components.Providers
{
    using Models;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides a fake implementation of IBeaconPayloadsProvider for testing purposes.
    /// Always returns empty data, but resolves tasks normally.
    /// </summary>
    public partial class FakeBeaconPayloadsProvider : IBeaconPayloadsProvider
    {
        /// <see cref="IBeaconPayloadsProvider"/>
        public Task<IEnumerable<BeaconNotification>> GetBeaconPayloadsForEventIdAsync(long eventId)
        {
            // Returns a new empty array on every call, so callers never get null and caching an
            // empty result stores nothing.
            return Task.FromResult(new BeaconNotification[] { }.AsEnumerable());
        }

        /// <see cref="IBeaconPayloadsProvider"/>
        public Task<IEnumerable<EventBeaconsInformation>> GetBeaconsConfigurationForCurrentUserAsync()
        {
            return Task.FromResult(new EventBeaconsInformation[] { }.AsEnumerable());
        }
    }
}
