/*
 * Declares a remote source of advertisements for each event, plus a call that records a successful
 * advertisements sync for that event.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.Caching.Synchronization
{
	public interface IRemoteAdvertisementsProvider
	{
		Task<IEnumerable<Advertisement>> GetRemoteAdvertisementsAsync(long eventId);

		Task MarkSynchronizationAdvertisementsSuccess(long eventId);
	}
}
