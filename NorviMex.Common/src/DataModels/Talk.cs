/*
 * Holds one talk as read from the server, where the wire names "name" and "date" feed Title and
 * StartDate and the other properties bind by their own names. The two constructors either leave
 * every property at its default for the deserializer to fill, or take the values the app already
 * has.
 */
using System;
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// A talk ("conference" on the server) with its speaker; the wire names are those of
    /// TalkOverview.
    /// </summary>
    public class Talk
    {
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Title { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        [JsonProperty("date")]
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public long SpeakerId { get; set; }

        public string SpeakerName { get; set; }

        public string SpeakerPictureUrl { get; set; }

        /// <summary>
        /// Json.NET can build the object with this constructor and then fill the properties from
        /// the JSON.
        /// </summary>
        public Talk()
        {
        }

        /// <summary>
        /// EndDate is not a parameter, so it stays at default(DateTime) unless set afterwards.
        /// </summary>
        public Talk(long id, string title, string description, string location, DateTime startDate,
            long speakerId, string speakerName, string speakerPictureUrl)
        {
            this.Id = id;
            this.Title = title;
            this.Description = description;
            this.Location = location;
            this.StartDate = startDate;
            this.SpeakerId = speakerId;
            this.SpeakerName = speakerName;
            this.SpeakerPictureUrl = speakerPictureUrl;
        }
    }
}
