/*
 * Declares a remote source of exhibitors for each event and a call that records a successful sync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.Caching.Synchronization
{
	interface IRemoteExhibitorsProvider
	{
		Task<IEnumerable<Exhibitor>> GetRemoteExhibitorsAsync(long eventId);
		Task MarkSynchronizationSuccess(long eventId);
	}
}
