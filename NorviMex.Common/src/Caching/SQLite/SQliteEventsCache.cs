/*
 * Implements IEventsCache on SQLite by routing every read through PostSQLiteQuery and every write
 * through PostSQLiteCommand on the injected work processor, converting between cached row types
 * and domain models with the date-time converter. Events, their banners, per-user event links and
 * per-event talks live in separate tables. Reading an event also consults the authentication
 * store, so the pinned flag reflects the stored profile's user. Writing a user's events stores
 * each event before replacing that user's link rows, and talks are replaced as a whole set per
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite
{
    public class SQliteEventsCache : IEventsCache
    {
        #region Private Members

        /// <summary>
        /// Every database access in this class goes through this processor; no method touches a
        /// connection directly.
        /// </summary>
        private ISQLiteWorkProcessor workProcessor;
        private IDateTimeZoneConverter dateTimeConverter;
        private IAuthenticationStore authStore;

        #endregion

        #region Constructors

        /// <summary>
        /// All three dependencies are required; a null for any of them throws
        /// ArgumentNullException.
        /// </summary>
        public SQliteEventsCache(ISQLiteWorkProcessor workProcessor,
                                 IDateTimeZoneConverter dateTimeConverter,
                                 IAuthenticationStore authStore)
        {
                  
            if(workProcessor == null)
            {
                throw new ArgumentNullException(nameof(workProcessor));
            }

            if(dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            if(authStore == null)
            {
                throw new ArgumentNullException(nameof(authStore));
            }

            this.workProcessor = workProcessor;
            this.dateTimeConverter = dateTimeConverter;
            this.authStore = authStore;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs three separate queries: the event row, an optional banner row and a pin check; a
        /// missing event row throws ResourceNotFoundException, while a missing banner is allowed.
        /// </summary>
        public async Task<NorviMexEvent> GetEventAsync(long eventId)
        {
            // Get and validate the NorviMex Event

            CachedEvent cachedEvent = await workProcessor.PostSQLiteQuery(connection => connection.Table<CachedEvent>()
                                                                                                  .FirstOrDefault(cEvent => cEvent.EventId == eventId));


            if (cachedEvent == null)
            {
                throw new ResourceNotFoundException();
            }

            // Get the cached banner, if any
            CachedEventBanner cachedBanner = await workProcessor.PostSQLiteQuery(connection => connection.Table<CachedEventBanner>()
                                                                                                         .FirstOrDefault(cEB => cEB.EventId == eventId));


            // Whether the event is pinned to the user or not
            NorviMexProfile currentProfile = await authStore.GetStoredProfileAsync();
            // The username is copied into a local so the query lambda compares against a plain
            // string.
            string currentUsername = currentProfile.Username;

            // True when at least one link row ties this event to the stored profile's username,
            // whichever user's list requested the event.
            bool isEventPinnedToUser = await workProcessor.PostSQLiteQuery(connection => connection.Table<CachedUserEvent>()
                                                                                                   .Any(cUE => (cUE.EventId == eventId) && 
                                                                                                               (cUE.Username == currentUsername)));

            NorviMexEvent norvimexEvent = cachedEvent.ToModel(dateTimeConverter, isEventPinnedToUser);
            // The null-conditional leaves Banner null when no banner row exists.
            norvimexEvent.Banner = cachedBanner?.ToModel();

            return norvimexEvent;
        }

        public async Task<IEnumerable<NorviMexEvent>> GetEventsForUserAsync(string username)
        {
            if(String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            // ToList runs inside the query callback, so the rows are read before the callback
            // returns rather than on later enumeration.
            IEnumerable<CachedUserEvent> cachedUserEvents = await workProcessor.PostSQLiteQuery(connection => connection.Table<CachedUserEvent>()
                                                                                                                          .Where(cUEvent => cUEvent.Username == username)
                                                                                                                          .ToList()
                                                                                                                          .AsEnumerable());

            // With no links, an empty array is returned without calling WhenAll.
            if(!cachedUserEvents.Any())
            {
                return new NorviMexEvent[0];
            }

            // Select is lazy; WhenAll enumerates it and starts one GetEventAsync per link, and a
            // link whose event row is missing makes the whole call throw
            // ResourceNotFoundException.
            IEnumerable<Task<NorviMexEvent>> norvimexEventTasks = cachedUserEvents.Select(cUEvent => GetEventAsync(cUEvent.EventId));

            // Sort from earliest-to-latest
            return (await Task.WhenAll(norvimexEventTasks)).OrderBy(vEvent => vEvent.StartDate)
                                                       .ToList();
        }

        /// <summary>
        /// eventId is not validated; an event with no talk rows yields an empty sequence rather
        /// than an exception.
        /// </summary>
        public async Task<IEnumerable<TalkOverview>> GetTalksForEventIdAsync(long eventId)
        {
            IEnumerable<CachedEventTalk> cachedTalks = await workProcessor.PostSQLiteQuery(connection => connection.Table<CachedEventTalk>()
                                                                                                                    .Where(cETalk => cETalk.EventId == eventId)
                                                                                                                    .ToList()
                                                                                                                    .AsEnumerable());

            // The Select is lazy, so conversion happens each time the caller enumerates the
            // result.
            return cachedTalks.Select(eTalk => eTalk.ToModel(dateTimeConverter));
        }

        /// <summary>
        /// InsertOrReplace overwrites any existing row with the same primary key; when the event
        /// has no banner, nothing is written to or removed from the banner table.
        /// </summary>
        public async Task StoreEventAsync(NorviMexEvent norvimexEvent)
        {
            if(norvimexEvent == null)
            {
                throw new ArgumentNullException(nameof(norvimexEvent));
            }

            CachedEvent cachedEvent = new CachedEvent(norvimexEvent, dateTimeConverter);
            await workProcessor.PostSQLiteCommand(connection => connection.InsertOrReplace(cachedEvent));

            if (norvimexEvent.Banner != null)
            {
                CachedEventBanner cachedBanner = new CachedEventBanner(norvimexEvent.Banner, norvimexEvent.Id);
                await workProcessor.PostSQLiteCommand(connection => connection.InsertOrReplace(cachedBanner));
            }
        }

        /// <summary>
        /// userEvents is enumerated twice, once to store the events and once to build link rows, so
        /// it must yield the same items both times.
        /// </summary>
        public async Task StoreEventsForUserAsync(string username, IEnumerable<NorviMexEvent> userEvents)
        {
            if(userEvents == null)
            {
                throw new ArgumentNullException(nameof(userEvents));
            }

            if(String.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException(nameof(username));
            }

            // Cache the events themselves
            IEnumerable<Task> storeEvents = userEvents.Select(userEvent => StoreEventAsync(userEvent));
            // Event rows are written before the links, so every link inserted below has a stored
            // event for GetEventsForUserAsync to load.
            await Task.WhenAll(storeEvents);

            // Confirm the events have been attributed to the user herself
            await workProcessor.PostSQLiteCommand(connection => 
            {
                // Delete the old entries
                connection.Table<CachedUserEvent>().Delete(cEvent => cEvent.Username == username);

                // Insert the new ones
                foreach (NorviMexEvent userEvent in userEvents)
                {
                    CachedUserEvent cUserEvent = new CachedUserEvent(username, userEvent.Id);
                    connection.Insert(cUserEvent);
                }
            });

        }

        /// <summary>
        /// eventId is not validated; an empty talks sequence just clears every stored talk for the
        /// event.
        /// </summary>
        public async Task StoreTalksForEventIdAsync(long eventId, IEnumerable<TalkOverview> talks)
        {
            if(talks == null)
            {
                throw new ArgumentNullException(nameof(talks));
            }

            await workProcessor.PostSQLiteCommand(connection =>
            {
                // First delete talks associated with this event
                connection.Table<CachedEventTalk>().Delete(cTalk => cTalk.EventId == eventId);

                // Insert the new talk data
                foreach (TalkOverview talk in talks)
                {
                    // Each row takes the eventId argument, so the talks are filed under that event
                    // however the overview itself is populated.
                    CachedEventTalk cachedTalk = new CachedEventTalk(talk, eventId, dateTimeConverter);
                    connection.Insert(cachedTalk);
                }
            });
            
        }

        #endregion
    }
}
