namespace NorviMex.Common.Caching.Memory
{
    using Application.Components.Models;
    using Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides an implementation of <see cref="IBeaconPayloadsCache"/> interface
    /// that works entirely from memory. Should be used for testing purposes only.
    /// </summary>
    internal partial class InMemoryBeaconPayloadsCache : IBeaconPayloadsCache
    {
        /// <summary>
        /// Payloads per event, keyed by beacon UUID.
        /// </summary>
        private Dictionary<long, Dictionary<Guid, BeaconNotification>> payloads =
            new Dictionary<long, Dictionary<Guid, BeaconNotification>>();

        /// <summary>
        /// Which user has seen which beacon of which event.
        /// </summary>
        private HashSet<Tuple<string, long, Guid>> displayHistory = new HashSet<Tuple<string, long, Guid>>();

        public Task InitializeAsync()
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// A payload for a beacon already stored for the event replaces the earlier one.
        /// </summary>
        public Task StoreBeaconPayloadsAsync(IEnumerable<BeaconNotification> payloads, long eventId)
        {
            if (payloads == null)
            {
                throw new ArgumentNullException(nameof(payloads));
            }

            lock (this.payloads)
            {
                if (!this.payloads.TryGetValue(eventId, out var eventPayloads))
                {
                    this.payloads[eventId] = eventPayloads = new Dictionary<Guid, BeaconNotification>();
                }

                foreach (var payload in payloads)
                {
                    eventPayloads[payload.AssociatedBeacon.Guid] = payload;
                }
            }

            return Task.FromResult(0);
        }

        public Task<IEnumerable<Guid>> GetBeaconUuidsForEventId(long eventId)
        {
            lock (this.payloads)
            {
                IEnumerable<Guid> result = this.payloads.TryGetValue(eventId, out var eventPayloads)
                    ? eventPayloads.Keys.ToList()
                    : new List<Guid>();
                return Task.FromResult(result);
            }
        }

        /// <summary>
        /// Throws ResourceNotFoundException when no payload matches both the beacon and the event.
        /// </summary>
        public Task<BeaconNotification> GetBeaconPayloadForId(Guid beaconUuid, long eventId)
        {
            lock (this.payloads)
            {
                if (!this.payloads.TryGetValue(eventId, out var eventPayloads) ||
                    !eventPayloads.TryGetValue(beaconUuid, out var payload))
                {
                    throw new ResourceNotFoundException();
                }

                return Task.FromResult(payload);
            }
        }

        public Task MarkBeaconAsShownToUser(string username, long eventId, Guid beaconGuid)
        {
            lock (this.displayHistory)
            {
                this.displayHistory.Add(Tuple.Create(username, eventId, beaconGuid));
            }

            return Task.FromResult(0);
        }

        public Task<bool> HasBeaconPaylodBeenShownToUser(string username, long eventId, Guid beaconGuid)
        {
            lock (this.displayHistory)
            {
                return Task.FromResult(this.displayHistory.Contains(Tuple.Create(username, eventId, beaconGuid)));
            }
        }

        /// <summary>
        /// An empty username throws ArgumentNullException; an event with no payloads gives false.
        /// </summary>
        public async Task<bool> EventHasUndeliveredPayloadsAsync(string username, long eventId)
        {
            if (String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            foreach (var beaconGuid in await GetBeaconUuidsForEventId(eventId))
            {
                if (!await HasBeaconPaylodBeenShownToUser(username, eventId, beaconGuid))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
