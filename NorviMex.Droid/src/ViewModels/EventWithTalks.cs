/*
 * Holds an event together with the satisfaction survey overviews that go with it, exactly as they
 * were passed to the constructor.
 */
using System.Collections.Generic;
using NorviMex.Common.DataModels;

namespace NorviMex.Droid.ViewModels
{
	public class EventWithTalks
	{
		public EventViewModel Event { get; private set; }

		public IEnumerable<SatisfactionSurveyOverview> Surveys { get; private set; }

		public EventWithTalks(EventViewModel norvimexEvent, IEnumerable<SatisfactionSurveyOverview> surveys)
		{
			this.Event = norvimexEvent;
			this.Surveys = surveys;
		}
	}
}
