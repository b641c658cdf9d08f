/*
 * Declares an asynchronous callback for when cache synchronization completes.
 */
using System.Threading.Tasks;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.Caching.Synchronization.Listeners
{
	public interface ICacheSyncCompletedListener
	{
		Task OnCacheSyncCompletedAsync();
	}
}
