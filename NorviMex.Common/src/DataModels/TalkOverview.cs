/*
 * Summary of a talk or a satisfaction survey as read from JSON, with title, place, start and end
 * dates, speaker details and question summaries. The two survey classes derive from Talk and
 * TalkOverview and add no members.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NorviMex.Common.Internationalization;

namespace NorviMex.Common.DataModels
{
    public class TalkOverview
    {
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Title { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        [JsonProperty("date")]
        public DateTime StartDate  { get; set; }

        public DateTime EndDate  { get; set; }

        public string SpeakerName { get; set; }

        public string SpeakerPictureUrl { get; set; }

        public bool HasDetails { get; set; }

        /// <summary>
        /// Read from the satisfactionSurvey field, so it is set by the JSON regardless of which
        /// class is instantiated.
        /// </summary>
        [JsonProperty("satisfactionSurvey")]
        public bool IsSatisfactionSurvey { get; set; }

        [JsonProperty("questions")]
        public IEnumerable<QuestionOverView> Questions { get; set; }
    }

    public class SatisfactionSurvey : Talk
    {
    }

    public class SatisfactionSurveyOverview : TalkOverview
    {
    }

    /// <summary>
    /// Summary of one question; its active flag is read from the JSON active field.
    /// </summary>
    public class QuestionOverView
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("active")]
        public bool IsActive { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
