using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels.Notifications;


namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Provides the Event Notifications to be posted in the Event Stream
	/// page.
	/// </summary>
	public interface INotificationsProvider
    {
        /// <summary>
        /// Retrieves the list of Event Notifications.
        /// </summary>
        /// <returns>The notifications async.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<EventNotification>> GetNotificationsForEventAsync(long eventId);
    }
}
