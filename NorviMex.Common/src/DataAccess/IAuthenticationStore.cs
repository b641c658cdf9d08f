/*
 * Declares storage for the logged-in user's profile, with async replace, get, clear and existence
 * checks.
 */
using NorviMex.Common.DataModels;
using System.Threading.Tasks;

namespace NorviMex.Common.DataAccess
{
	public interface IAuthenticationStore
	{
		bool UserIsLoggedIn { get; }

	    Task<NorviMexProfile> ReplaceStoredProfileAsync(NorviMexProfile newProfile);

		Task<NorviMexProfile> GetStoredProfileAsync();

	    Task ClearStoredProfileAsync();

	    Task<bool> HasStoredProfileAsync();

	    /// <summary>
	    /// This profile is exposed synchronously, unlike GetStoredProfileAsync.
	    /// </summary>
	    NorviMexProfile CachedProfile { get; }
	}
}
