/*
 * Caching strategy that does no work: its name is a fixed label, and both initialization and
 * disposal return already completed tasks.
 */
using System.Threading.Tasks;

namespace NorviMex.Common.Caching.Memory
{
    internal class InMemoryCachingStrategy : ICachingStrategy
    {
        public string Name
        {
            get
            {
                return "In-Memory Cache";
            }
        }

        public Task Initialize()
        {
            return Task.FromResult(0);
        }

        public Task DisposeAsync()
        {
            return Task.FromResult(0);
        }
    }
}
