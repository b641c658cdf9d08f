/*
 * Declares a remote source of Agenda items for each event and a call that records a successful
 * sync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.Caching.Synchronization
{
	public interface IRemotePillsScheduleProvider
	{
		Task<IEnumerable<Agenda>> GetRemotePillsAsync(long eventId);
		Task MarkSynchronizationSuccess(long eventId);
	}
}
