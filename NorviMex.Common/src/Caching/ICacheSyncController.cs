/*
 * Declares two separate sync entry points, one for cached data and one for files.
 */
using System.Threading.Tasks;
using NorviMex.Common.DataAccess;

namespace NorviMex.Common.Caching
{
	public interface ICacheSyncController
	{
		Task SynchronizeDataAsync();

		Task SynchronizeFilesAsync();
	}
}
