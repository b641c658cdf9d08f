/*
 * Declares a profile cache keyed by username, with an initialization call plus store, get and
 * remove.
 */
using System.Threading.Tasks;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Responses;

namespace NorviMex.Common.Caching
{
	public interface IPersonsCache
	{
		Task InitializeAsync();
		/// <summary>
		/// Storing takes a whole profile; reading and removing take only a username.
		/// </summary>
		Task StoreProfileIntoCacheAsync(NorviMexProfile profile);
		Task<NorviMexProfile> GetCachedProfileAsync(string username);
		Task RemoveProfileFromCacheAsync(string username);
	}
}
