using NorviMex.Common.DataModels;
using System.Threading.Tasks;

namespace NorviMex.Common.DataListeners
{
	/// <summary>
	/// Allows an object to listen to state changes on the Auth workflows
	/// (i.e. Login, Logout).
	/// </summary>
	public interface IAuthStateListener
    {
        /// <summary>
        /// Fired when an user has logged in successfully.
        /// </summary>
        /// <param name="newUser">New user.</param>
        Task OnUserLoggedInAsync(NorviMexProfile newUser);

        /// <summary>
        /// Given when an user has logged out, though it might be
        /// a pseudo-logout (i.e. not real credentials but locally
        /// stored data).
        /// </summary>
        /// <param name="oldUser">Old user.</param>
        void OnUserLoggedOut(NorviMexProfile oldUser);
    }
}
