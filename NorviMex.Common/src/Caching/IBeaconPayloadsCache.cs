/*
 * Declares a cache of beacon notifications for each event, keyed by beacon Guid, with per-user
 * records of which beacons were shown, so callers can store payloads, list an event's beacon ids
 * and check for undelivered ones.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.Application.Components.Models;

namespace NorviMex.Common.Caching
{
	public interface IBeaconPayloadsCache
	{
		Task InitializeAsync();

		Task StoreBeaconPayloadsAsync(IEnumerable<BeaconNotification> payloads, long eventId);

		Task<IEnumerable<System.Guid>> GetBeaconUuidsForEventId(long eventId);

		Task<BeaconNotification> GetBeaconPayloadForId(System.Guid beaconUuid, long eventId);

		/// <summary>
		/// Marking and checking both key a record by username, event id and beacon Guid.
		/// </summary>
		Task MarkBeaconAsShownToUser(string username, long eventId, System.Guid beaconGuid);

		Task<bool> HasBeaconPaylodBeenShownToUser(string username, long eventId, System.Guid beaconGuid);

		Task<bool> EventHasUndeliveredPayloadsAsync(string username, long eventId);
	}
}
