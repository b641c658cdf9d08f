/*
 * Stores an event talk as a table row and converts it back to a TalkOverview. The constructor
 * checks its arguments and hands the copying to UpdateFromModel with ID changes allowed, which is
 * the only path that sets TalkId and EventId. Start and end dates go in as UTC unix time through
 * the converter and come back out of ToModel as local date-times. EventId is kept in the row but
 * is not put on the returned model.
 */
using System;
using SQLite.Net.Attributes;
using NorviMex.Common.Caching.Synchronization.Models;
using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;

namespace NorviMex.Common.Caching.SQLite.Internals.Models
{
    /// <summary>
    /// Represents a cached event talk saved in local cache.
    /// </summary>
    [Table("CachedEventTalks")]
    public class CachedEventTalk
    {
        /// <summary>
        /// The unique ID of this event talk. 
        /// This member represents the table's primary key.
        /// </summary>
        [PrimaryKey]
        public long TalkId { get; set; }
        public long EventId { get; set; }
        public String Title { get; set; }
        public String Description { get; set; }
        public String Location { get; set; }
        public long StartDate { get; set; }
        public long EndDate { get; set; }
        public String SpeakerName { get; set; }
        public bool HasDetails { get; set; }
        public bool IsSatisfactionSurvey { get; set; }

        /// <summary>
        /// Returns an empty cached model.
        /// </summary>
        /// <remarks>
        /// This is intended to be used only by the serialization mechanism.
        /// </remarks>
        public CachedEventTalk() { }

        /// <summary>
        /// Initializes a cached talk from a talk overview.
        /// </summary>
        public CachedEventTalk(TalkOverview sourceModel,
            long eventId, IDateTimeZoneConverter dateTimeConverter)
        {
            if (sourceModel == null)
            {
                throw new ArgumentNullException(nameof(sourceModel));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            // Passing true lets UpdateFromModel copy the talk ID and store eventId; an eventId of
            // -1 makes it throw ArgumentException.
            UpdateFromModel(sourceModel, true, dateTimeConverter, eventId);
        }

        /// <summary>
        /// Copies the model's fields onto this row; when allowIdChanges is false, TalkId and
        /// EventId keep their current values and eventId is ignored.
        /// </summary>
        private void UpdateFromModel(TalkOverview model, bool allowIdChanges,
            IDateTimeZoneConverter dateTimeConverter, long eventId = -1)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            if (dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            if (allowIdChanges)
            {
                // -1 is this parameter's default, so it is rejected to keep an ID-changing update
                // from storing an event ID the caller never passed.
                if (eventId == -1)
                {
                    throw new ArgumentException("-1 is not a valid eventId value");
                }
                TalkId = model.Id;
                EventId = eventId;
            }

            Title = model.Title;
            Description = model.Description;
            Location = model.Location;
            // Dates are held as UTC unix time values; ToModel reverses this with
            // ConvertUnixTimeToLocalDateTime.
            StartDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(model.StartDate);
            EndDate = dateTimeConverter.ConvertDateTimeToUTCUnixTime(model.EndDate);
            SpeakerName = model.SpeakerName;
            HasDetails = model.HasDetails;
            IsSatisfactionSurvey = model.IsSatisfactionSurvey;
        }

        public TalkOverview ToModel(IDateTimeZoneConverter dateTimeZoneConverter)
        {
            if (dateTimeZoneConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeZoneConverter));
            }

            // The returned model gets TalkId as its Id but carries no event ID.
            var model = new TalkOverview
            {
                Id = TalkId,
                Title = Title,
                Description = Description,
                Location = Location,
                StartDate = dateTimeZoneConverter.ConvertUnixTimeToLocalDateTime(StartDate),
                EndDate = dateTimeZoneConverter.ConvertUnixTimeToLocalDateTime(EndDate),
                SpeakerName = SpeakerName,
                HasDetails = HasDetails,
                IsSatisfactionSurvey = IsSatisfactionSurvey
            };

            return model;
        }
    }
}
