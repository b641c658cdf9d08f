using System.Threading.Tasks;


namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Starts a data sync on the platform side.
	/// </summary>
	public interface ICacheSynchronizationInvoker
	{
        /// <summary>
        /// Call for all cache sync instances to compare local/remote
        /// repositories and perform an incremental update.
        /// </summary>
        Task InvokeDataSynchronizationAsync();
	}
}
