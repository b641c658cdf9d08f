using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;


namespace NorviMex.Common.DataAccess
{
    /// <summary>
    /// Provides the Event data to client applications. 
    /// </summary>
	public interface IEventsProvider
    {
        /// <summary>
        /// Retrieves only those events that are subscribed 
        /// based on user token.
        /// </summary>
        /// <returns>The custom events async.</returns>
        Task<IEnumerable<NorviMexEvent>> GetUserEventsAsync();

        /// <summary>
        /// Subscribes to given event and if it is correctly subscribed return NorviMexEvent.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        Task<NorviMexEvent> SubscribeToEventAsync(long eventId);

        /// <summary>
        /// Uns the subscribe from event async.
        /// </summary>
        /// <returns>The subscribe from event async.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task UnsubscribeFromEventAsync(long eventId);

        /// <summary>
        /// Returns a event object from given id.
        /// </summary>
        /// <returns>The event async.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<NorviMexEvent> GetEventAsync(long eventId);

        /// <summary>
        /// Retrieves a list of Talks for specified Event.
        /// </summary>
        /// <returns>Task holding an enumerable collection of Talks.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<Talk>> GetEventTalksAsync(long eventId);

		/// <summary>
        /// Retrieves a list of Talks for specified Event in compressed format.
        /// </summary>
        /// <returns>Task holding an enumerable collection of TalkOverview with the basic info for talks.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<TalkOverview>> GetTalksOverviewForEventAsync(long eventId);

        /// <summary>
        /// Retrieves a list of public current events.
        /// </summary>
        /// <returns>Task holding an enumerable collection of Events.</returns>
        Task<IEnumerable<NorviMexEvent>> GetTodaysPublicEventsAsync();
        
        /// <summary>
        /// Retrieves a the 'count' next public events
        /// </summary>
        /// <returns>Task holding an enumerable collection of Events.</returns>
        Task<IEnumerable<NorviMexEvent>> GetFuturePublicEventsAsync(int eventsCount);

		/// <summary>
		/// Retrieves a the last 'count' public events
		/// </summary>
		/// <returns>Enumeration of past public events.</returns>
		Task<IEnumerable<NorviMexEvent>> GetPastPublicEventsAsync(int eventsCount);

        /// <summary>
        /// Retrieves a list of public featured events.
        /// </summary>
		/// <returns>Task holding an enumerable collection of Events.</returns>
		Task<IEnumerable<NorviMexEvent>> GetFeaturedEventsAsync();
        
        /// <summary>
        /// Retrieves a list of events by filtering by name.
        /// </summary>
        /// <returns>It returns a list of events filtered by name.</returns>
        /// <param name="name">Event name.</param>
		Task<IEnumerable<NorviMexEvent>> GetEventNameAsyinc(string name);
    }
}
