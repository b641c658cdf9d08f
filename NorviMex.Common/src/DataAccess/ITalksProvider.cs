using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.DataAccess
{
    /// <summary>
    /// Provides access to Talks and Satisfaction Survey data.
    /// </summary>
	public interface ITalksProvider
    {
        /// <summary>
        /// Gets an specified talk given its identifier.
        /// </summary>
        /// <returns>The talk async.</returns>
        /// <param name="talkId">Talk identifier.</param>
     	Task<Talk> GetTalkAsync(long talkId);

        /// <summary>
        /// Retrieves a list of Satisfaction Surveys for a given event.
        /// </summary>
        /// <returns>An enumeration of the survey overview matching the event.</returns>
        /// <param name="eventId">Event identifier.</param>
        Task<IEnumerable<SatisfactionSurveyOverview>> GetSatisfactionSurveyOverviewForEventAsync(long eventId);

        /// <summary>
        /// Gets an Satisfaction Survey from a given given identifier.
        /// </summary>
        /// <returns>The survey async.</returns>
        /// <param name="surveyId">Survey identifier.</param>
        Task<SatisfactionSurvey> GetSurveyAsync(long surveyId);

		/// <summary>
		/// Gets the agendas for a given event.
		/// </summary>
		/// <returns>The agendas async.</returns>
		/// <param name="eventId">Event identifier.</param>
		Task<IEnumerable<Agenda>> GetAgendasAsync(long eventId);

		/// <summary>
		/// Gets the talk overview for agenda.
		/// </summary>
		/// <returns>The talk overview for agenda.</returns>
		/// <param name="eventId">Event identifier.</param>
		/// <param name="agendaId">Agenda identifier.</param>
		Task<IEnumerable<TalkOverview>> GetTalkOverviewForAgendaAsync(long eventId, long agendaId);
    }
}
