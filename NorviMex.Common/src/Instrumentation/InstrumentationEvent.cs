/*
 * Defines a fixed set of named analytics event values, each wrapping a non-empty string. The
 * constructor is private, so the static fields below are the only instances that can exist.
 * Callers pass them wherever a string is expected through the implicit conversion, which returns
 * the wrapped text unchanged.
 */
using System;

namespace NorviMex.Common.Instrumentation
{
    /// <summary>
    /// Equals is not overridden, so comparisons are by reference; that works because every value is
    /// one of the shared static instances.
    /// </summary>
    public class InstrumentationEvent
    {
        private readonly string value;

        private InstrumentationEvent(string value)
        {
            // An empty string is rejected along with null, both as ArgumentNullException.
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value");
            }

            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }

        /// <summary>
        /// Lets an instance be used directly as a string, giving the same text as ToString.
        /// </summary>
        public static implicit operator string(InstrumentationEvent instEvent)
        {
            return instEvent.ToString();
        }

        /// <summary>
        /// The wrapped text of each field here equals the field's name, for example ContactCreated
        /// yields "ContactCreated".
        /// </summary>
        public static readonly InstrumentationEvent FirstRun = new InstrumentationEvent("FirstRun");
        public static readonly InstrumentationEvent EventDetailsNavigation = new InstrumentationEvent("EventDetailsNavigation");
        public static readonly InstrumentationEvent ContactCreated = new InstrumentationEvent("ContactCreated");
        public static readonly InstrumentationEvent ContactNoteCreated = new InstrumentationEvent("ContactNoteCreated");
        public static readonly InstrumentationEvent ContactPhotoCreated = new InstrumentationEvent("ContactPhotoCreated");
        public static readonly InstrumentationEvent ContactRecordingCreated = new InstrumentationEvent("ContactRecordingCreated");
        public static readonly InstrumentationEvent ContactReminderCreated = new InstrumentationEvent("ContactReminderCreated");
        public static readonly InstrumentationEvent ContactRemoved = new InstrumentationEvent("ContactRemoved");
        public static readonly InstrumentationEvent ExhibitorDetails = new InstrumentationEvent("ExhibitorDetails");
        public static readonly InstrumentationEvent ExhibitorLiked = new InstrumentationEvent("ExhibitorLiked");
        public static readonly InstrumentationEvent ExhibitorAdClicked = new InstrumentationEvent("ExhibitorAdClicked");
        public static readonly InstrumentationEvent EventAdBannerClicked = new InstrumentationEvent("EventAdBannerClicked");
        public static readonly InstrumentationEvent ManualSyncStarted = new InstrumentationEvent("ManualSyncStarted");
        public static readonly InstrumentationEvent AutomaticSyncStarted = new InstrumentationEvent("AutomaticSyncStarted");
        public static readonly InstrumentationEvent SurveyQuestionAnswered = new InstrumentationEvent("SurveyQuestionAnswered");
        public static readonly InstrumentationEvent QuestionAnswered = new InstrumentationEvent("QuestionAnswered");
    }
}
