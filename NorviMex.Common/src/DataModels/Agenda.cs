/*
 * Agenda of an event: an id, a translated title, the event id, a creation date and its list of
 * talks, all publicly settable.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NorviMex.Common.Internationalization;

namespace NorviMex.Common.DataModels
{
    public class Agenda
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// Unlike its neighbours, Title carries no JsonProperty, so the serializer uses the
        /// property's own name.
        /// </summary>
        public TranslatedString Title { get; set; }

        [JsonProperty("eventId")]
        public long EventId { get; set; }

        [JsonProperty("creationDate")]
        public DateTime CreationDate { get; set; }

        [JsonProperty("conferences")]
        public IEnumerable<Talk> Conferences { get; set; }

        public Agenda()
        {
        }

        /// <summary>
        /// Sets four values and leaves Conferences null until it is assigned.
        /// </summary>
        public Agenda(long id, TranslatedString title, long eventid, DateTime creationdate)
        {
            this.Id = id;
            this.Title = title;
            this.EventId = eventid;
            this.CreationDate = creationdate;
        }
    }
}
