using System.Threading.Tasks;
using NorviMex.Common.Caching;

namespace NorviMex.Common.DataAccess.Fakes
{
    /// <summary>
    /// The in-memory caches have no server to synchronize with, so each sync completes at once.
    /// </summary>
    public class FakeCacheSyncController : ICacheSyncController
    {
        public Task SynchronizeDataAsync()
        {
            return Task.CompletedTask;
        }

        public Task SynchronizeFilesAsync()
        {
            return Task.CompletedTask;
        }
    }
}
