using System.Threading.Tasks;

namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Shows the platform login UI and returns the outcome as a bool.
	/// </summary>
	public interface IAuthenticationUIDisplay
	{
		/// <summary>
		/// Promts the user for authentication, asynchronously.
		/// </summary>
		/// <returns>The user for authentication async.</returns>
		Task<bool> PromptUserForAuthenticationAsync();
	}
}
