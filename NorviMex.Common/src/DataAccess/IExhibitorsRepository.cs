using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Caching.SQLite;

namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Repository for accessing Exhibitors in a Local/Remote manner
    /// transparently.
	/// </summary>
	public interface IExhibitorsRepository
    {
        /// <summary>
        /// Retrieves all Exhibitors for an event
        /// </summary>
        /// <returns>A list of exhibitors for the provided event identifier.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<Exhibitor>> GetExhibitorsForEventAsync(long eventId);

        /// <summary>
        /// Obtains the distinct list of Pavilion values.
        /// </summary>
        /// <returns>A list of compound values with Id and Value.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<CompoundValue>> GetPavilionsForEventAsync(long eventId);

        /// <summary>
        /// Obtains the distinct list of Countries
        /// </summary>
        /// <returns>A list of tagged values with Code and Name of Countries.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<TaggedValue>> GetCountriesForEventAsync(long eventId);

        /// <summary>
        /// Retrieves exhibitors filtered by the provided filters
        /// </summary>
        /// <returns>A list of filtered exhibitors.</returns>
		/// <param name="filterRequest">Filter request.</param>
		Task<IEnumerable<Exhibitor>> GetFilteredExhibitorsAsync(ExhibitorsFilterRequest filterRequest);

        /// <summary>
        /// Gets an specific exhibitor.
        /// </summary>
        /// <returns>The exhibitor async.</returns>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="companyId">Company identifier.</param>
        Task<Exhibitor> GetExhibitorAsync(long eventId, long companyId);

        /// <summary>
        /// Marks the user interest in a specific exhibitor
        /// </summary>
        /// <returns>The user interest async.</returns>
		/// <param name="companyId">Company identifier.</param>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="userId">User identifier.</param>
        /// <param name="hasInterest">Whether the user is marked as interested.</param>
		Task MarkUserInterestAsync(long companyId, long eventId, long userId, bool hasInterest);

        /// <summary>
        /// Gets a list of recommended exhibitors for an event.
        /// </summary>
        /// <returns>A list of recommended exhibitors.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<Exhibitor>> GetRecommendedExhibitorsAsync(long eventId);

        /// <summary>
        /// Gets the exhibitors which the current user has marked as interested.
        /// </summary>
        /// <returns>The user interest exhibitors.</returns>
		/// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<Exhibitor>> GetUserInterestExhibitors(long eventId);

		/// <summary>
		/// Gets the advertisements for a given Event.
		/// </summary>
		/// <returns>The advertisements.</returns>
		/// <param name="eventId">Event identifier.</param>
		Task<IEnumerable<Advertisement>> GetAdvertisementsAsync(long eventId);

		/// <summary>
		/// Gets the advertisements URI holder.
		/// </summary>
		AdvertisementsUri GetAdvertisementsUri { get; }
	}
}
