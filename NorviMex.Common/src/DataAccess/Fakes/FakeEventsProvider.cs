/*
 * Serves a fixed set of events and one talk from memory, pausing for FakeOperationsDelay, in place
 * of the event backend. The constructor seeds userEvents with the followed entries of fakeEvents
 * through NorviMexEventComparer. The subscribe and unsubscribe calls then add or remove those same
 * event objects, matched by Id. The talk overview maps the talk list into TalkOverview objects.
 */
using NorviMex.Common.DataModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System;
using NorviMex.Common.Utility.Constants;
using NorviMex.Common.Exceptions;
using NorviMex.Common.DataModels.Responses;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakeEventsProvider : IEventsProvider
    {
        /// <summary>
        /// Holds the events the fake user follows. The Id-based comparer makes a second add of the
        /// same event a no-op and lets Remove find an event by Id.
        /// </summary>
        readonly HashSet<NorviMexEvent> userEvents;
        /// <summary>
        /// Three events running from today on; the fake user follows the first.
        /// </summary>
        IEnumerable<NorviMexEvent> fakeEvents = new NorviMexEvent[]
        {
            new NorviMexEvent { Id = 1, Name = "Sample Fair", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(2), UserIsFollowing = true },
            new NorviMexEvent { Id = 2, Name = "Sample Expo", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(1) },
            new NorviMexEvent { Id = 3, Name = "Sample Forum", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(3) }
        };

        IEnumerable<Talk> fakeTalks = new Talk[]
        {
            new Talk(0, "Test Talk", "This is a test talk", "Test room", DateTime.Now, 0, "Sample Speaker", "")
        };

        static NorviMexProfile fakeSpeaker = new NorviMexProfile
        {
            Name = "Sample Speaker"
        };

        /// <summary>
        /// Field initialisers have already run here, so the dates in fakeEvents are fixed to the
        /// day the instance was built. Only the event flagged UserIsFollowing enters userEvents.
        /// </summary>
        public FakeEventsProvider()
        {
            this.userEvents = new HashSet<NorviMexEvent>(this.fakeEvents.Where(x => x.UserIsFollowing), new NorviMexEventComparer());
        }

        public async System.Threading.Tasks.Task<IEnumerable<NorviMexEvent>> GetPublicEventsAsync()
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            return this.fakeEvents;
        }

        /// <summary>
        /// paginationSkip and amount are not used: the whole list comes back as page 0, marked both
        /// first and last, with all three events counted.
        /// </summary>
        public async System.Threading.Tasks.Task<PaginatedResponse<NorviMexEvent>> GetPublicEventsAsync(int paginationSkip, int amount)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            return new PaginatedResponse<NorviMexEvent>
            {
                Contents = this.fakeEvents,
                IsLastPage = true,
                IsFirstPage = true,
                TotalElements = this.fakeEvents.Count(),
                PageCount = 1,
                PageNumber = 0,
                NumberOfElements = this.fakeEvents.Count()
            };
        }

        public async System.Threading.Tasks.Task<IEnumerable<NorviMexEvent>> GetUserEventsAsync()
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // Returns the set itself rather than a copy, so later subscribe and unsubscribe calls
            // show up in what the caller holds.
            return this.userEvents;
        }

        public async System.Threading.Tasks.Task<NorviMexEvent> SubscribeToEventAsync(long eventId, long userId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // Only ids present in fakeEvents are accepted; any other id ends in
            // ResourceNotFoundException inside the returned task. userId takes no part in the
            // lookup.
            var targetEvent = this.fakeEvents.FirstOrDefault(x => x.Id == eventId);
            if (targetEvent == null)
            {
                throw new ResourceNotFoundException();
            }

            if (!this.userEvents.Any(x => x.Id == eventId))
            {
                this.userEvents.Add(targetEvent);
            }

			return new NorviMexEvent();
        }

        public async System.Threading.Tasks.Task<NorviMexEvent> GetEventAsync(long eventId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            var result = fakeEvents.FirstOrDefault(vEvent => vEvent.Id == eventId);
            if (result == null)
            {
                throw new ResourceNotFoundException();
            }

            return result;
        }

        public async System.Threading.Tasks.Task<IEnumerable<Talk>> GetEventTalksAsync(long eventId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // Event 1 alone has the single fake talk. Any other id, even one that matches no
            // event, gets an empty array rather than an exception.
            return eventId == 1 ? this.fakeTalks : new Talk[] { };
        }

        public async System.Threading.Tasks.Task UnsubscribeFromEventAsync(long eventId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            var targetEvent = this.fakeEvents.FirstOrDefault(x => x.Id == eventId);
            if (targetEvent == null)
            {
                throw new ResourceNotFoundException();
            }

            // Remove matches by Id through the comparer, and removing an event that is not
            // followed does nothing.
            this.userEvents.Remove(targetEvent);
        }

        public async System.Threading.Tasks.Task<NorviMexEvent> SubscribeToEventAsync(long eventId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            var targetEvent = this.fakeEvents.FirstOrDefault(x => x.Id == eventId);
            if (targetEvent == null)
            {
                throw new ResourceNotFoundException();
            }

            // Unlike the two-argument overload, this adds without checking first; the Id comparer
            // already makes the add a no-op for a followed event. The UserIsFollowing flag on the
            // event is left as it was.
            this.userEvents.Add(targetEvent);

            return targetEvent;
        }

        /// <summary>
        /// Today's, future, past, featured and searched events are all the fake events.
        /// </summary>
        public Task<IEnumerable<NorviMexEvent>> GetTodaysPublicEventsAsync()
        {
            return GetPublicEventsAsync();
        }

        public Task<IEnumerable<NorviMexEvent>> GetFuturePublicEventsAsync(int eventsCount)
        {
            return GetPublicEventsAsync();
        }

        public Task<IEnumerable<NorviMexEvent>> GetPastPublicEventsAsync(int eventsCount)
        {
            return GetPublicEventsAsync();
        }

        public Task<IEnumerable<NorviMexEvent>> GetFeaturedEventsAsync()
        {
            return GetPublicEventsAsync();
        }

        public async Task<IEnumerable<TalkOverview>> GetTalksOverviewForEventAsync(long eventId)
        {
            var talks = await GetEventTalksAsync(eventId);
            // Select is deferred, so the talk list is mapped afresh into new TalkOverview objects
            // each time the result is enumerated.
            return talks.Select(t => new TalkOverview { Id = t.Id, Title = t.Title, Description = t.Description, Location = t.Location, StartDate = t.StartDate, EndDate = t.EndDate, SpeakerName = t.SpeakerName });
        }

        public Task<IEnumerable<NorviMexEvent>> GetEventNameAsyinc(string name)
        {
            return GetPublicEventsAsync();
        }
    }

    /// <summary>
    /// Treats two events as equal when both are non-null and share an Id. Hashing uses the Id cast
    /// to int, so equal events get equal hashes.
    /// </summary>
    class NorviMexEventComparer : IEqualityComparer<NorviMexEvent>
    {
        public bool Equals(NorviMexEvent x, NorviMexEvent y)
        {
            if (x == null || y == null)
            {
                return false;
            }

            return x.Id == y.Id;
        }

        public int GetHashCode(NorviMexEvent obj)
        {
            return (int)obj.Id;
        }
    }
}
