/*
 * Declares a named caching strategy with asynchronous setup and teardown calls.
 */
using System.Threading.Tasks;


namespace NorviMex.Common.Caching
{
	public interface ICachingStrategy
	{
		string Name { get; }

		Task Initialize();

		Task DisposeAsync();
	}
}
