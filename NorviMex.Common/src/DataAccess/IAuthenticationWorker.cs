using NorviMex.Common.DataModels;
using System.Threading.Tasks;
using NorviMex.Common.DataModels.Requests;

namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Handles login, registration, profile updates, logout and token renewal against the service.
	/// </summary>
	public interface IAuthenticationWorker
    {
        /// <summary>
        /// Obtains a valid Auth token from the NorviMex service.
        /// </summary>
        Task<string> GetAuthTokenAsync();

		/// <summary>
        /// Performs the login request to obtain a new Authentication token
        /// </summary>
        /// <returns>Task with the user's profile.</returns>
        /// <param name="username">User name of the instance to login.</param>
        /// <param name="password">Password to validate the user against.</param>
        Task<NorviMexProfile> LoginAsync(string username, string password);

        /// <summary>
        /// Retrieves the profile of the currently logged user.
        /// </summary>
        Task<NorviMexProfile> GetCurrentUserProfileAsync();

        /// <summary>
        /// Registers a new person into NorviMex and returns its corresponding profile.
        /// </summary>
        /// <param name="registrationRequest">Registration request.</param>
		Task<NorviMexProfile> RegisterAsync(NorviMexRegistrationRequest registrationRequest);

        /// <summary>
        /// Updates the user profile for the currently logged instance.
        /// </summary>
        /// <param name="updatedProfile">The target updated profile.</param>
        Task<NorviMexProfile> UpdateProfileAsync(NorviMexProfile updatedProfile);

		/// <summary>
		/// Ends the current session.
		/// </summary>
		Task LogoutAsync();

		/// <summary>
		/// Asks the service to start password recovery for the given email address.
		/// </summary>
		Task RecoverPasswordAsync(string email);

		/// <summary>
		/// This method allows to request a new token to the token service when a token expires.
		/// </summary>
		/// <param name="expiredToken">Expired token.</param>
		/// <param name="refreshToken">Refresh token.</param>
		/// <returns>A valid token.</returns>
		Task RequestNewTokenAsync(string expiredToken, string refreshToken);
    }
}
