/*
 * Declares, for each event, dates of the last successful exhibitors and advertisements syncs; the
 * nullable return lets a getter report no date, and the interface is visible only within its
 * assembly.
 */
using System;
using System.Threading.Tasks;

namespace NorviMex.Common.Caching
{
	interface ICacheSyncLog
	{
		Task<DateTime?> GetLastExhibitorsSyncDateAsync(long eventId);

		Task SignalExhibitorsSyncSuccess(long eventId);

		Task<DateTime?> GetLastAdvertisementsSyncDateAsync(long eventId);

		Task SignalAdvertisementSyncSuccess(long eventId);
	}
}
