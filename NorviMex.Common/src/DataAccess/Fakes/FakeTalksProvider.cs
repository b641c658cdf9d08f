/*
 * Answers talk queries from the fake events' sample data. A single talk is looked up by id among
 * event 1's talks. Surveys, agendas and agenda talk lists are empty, and asking for one survey
 * throws ResourceNotFoundException.
 */
using NorviMex.Common.DataModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Fakes
{
    /// <summary>
    /// The fake events have no surveys and no agendas; their only talk is event 1's sample talk.
    /// </summary>
    public class FakeTalksProvider : ITalksProvider
    {
        public async Task<Talk> GetTalkAsync(long talkId)
        {
            // A new FakeEventsProvider is built on every call, and only event 1 is searched.
            // FirstOrDefault yields null when no talk there has the requested id.
            var result = (await new FakeEventsProvider().GetEventTalksAsync(1)).FirstOrDefault(x => x.Id == talkId);
            if (result == null)
            {
                // This throw happens inside an async method, so it surfaces as a faulted task when
                // awaited. The synchronous throw in GetSurveyAsync behaves differently.
                throw new ResourceNotFoundException();
            }

            return result;
        }

        public Task<IEnumerable<SatisfactionSurveyOverview>> GetSatisfactionSurveyOverviewForEventAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<SatisfactionSurveyOverview>());
        }

        public Task<SatisfactionSurvey> GetSurveyAsync(long surveyId)
        {
            throw new ResourceNotFoundException();
        }

        public Task<IEnumerable<Agenda>> GetAgendasAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<Agenda>());
        }

        public Task<IEnumerable<TalkOverview>> GetTalkOverviewForAgendaAsync(long eventId, long agendaId)
        {
            return Task.FromResult(Enumerable.Empty<TalkOverview>());
        }
    }
}
