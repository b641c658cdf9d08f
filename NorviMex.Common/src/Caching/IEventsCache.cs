/*
 * Declares a cache for single events, each event's talk overviews and each user's event list, with
 * a get and a store call for each.
 */
using System.Threading.Tasks;
using NorviMex.Common.DataModels;
using System.Collections.Generic;


namespace NorviMex.Common.Caching
{
    public interface IEventsCache
    {
        Task<NorviMexEvent> GetEventAsync(long eventId);

        Task StoreEventAsync(NorviMexEvent norvimexEvent);
        
		/// <summary>
		/// Talks are cached as TalkOverview values, keyed only by event id.
		/// </summary>
		Task<IEnumerable<TalkOverview>> GetTalksForEventIdAsync(long eventId);

		Task StoreTalksForEventIdAsync(long eventId, IEnumerable<TalkOverview> talks);

		Task<IEnumerable<NorviMexEvent>> GetEventsForUserAsync(string username);

		Task StoreEventsForUserAsync(string username, IEnumerable<NorviMexEvent> userEvents);
    }
}
