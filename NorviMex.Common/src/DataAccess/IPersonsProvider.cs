using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Responses;

namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Provider for person profiles, contacts and user
	/// privacy settings
	/// </summary>
	public interface IPersonsProvider
    {
		/// <summary>
		/// Retrieves a public user profile given its username.
		/// </summary>
		/// <param name="username">Username for the desired user.</param>
		Task<CacheableResponse<NorviMexProfile>> GetProfileForDocumentNumberAsync(string username);

		/// <summary>
		/// Adds a non-populated (username only) person to user's list of contacts.
		/// </summary>
		/// <param name="profile">Profile to add</param>
		/// <param name="updateDate">Current update date for the target user</param>
		/// <param name="eventId">Event id for the contact</param>
		Task AddPersonToContactsAsync(NorviMexProfile profile, System.DateTime updateDate, long eventId);

		/// <summary>
		/// Adds a non-populated (username only) person to user's list of contacts.
		/// </summary>
		/// <param name="profile">Profile to add</param>
		/// <param name="eventId">Event id for the contact</param>
		Task AddPersonToContactsAsync(NorviMexProfile profile, long eventId);

		/// <summary>
		/// Removes a person from user's list of contacts.
		/// </summary>
		/// <param name="username">Username of the person to remove.</param>
		Task RemovePersonFromContactsAsync(string username);

		/// <summary>
		/// Retrieves the user Contacts (QR contacts)
		/// </summary>
		/// <returns>List of current user Contacts</returns>
		Task<CacheableResponse<IEnumerable<NorviMexProfile>>> GetAllContactsAsync();

		/// <summary>
		/// Gets the contacts for the current user.
		/// </summary>
		/// <returns>The contacts async.</returns>
		/// <param name="nameFilter">Filter by name.</param>
		/// <param name="eventIds">Event ids to be filtered.</param>
		Task<CacheableResponse<IEnumerable<NorviMexProfile>>> GetContactsAsync(string nameFilter, IEnumerable<long> eventIds);
	}
}
