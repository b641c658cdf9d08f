/*
 * Defines a fixed set of screen names for instrumentation, each wrapping a non-empty string. The
 * field and constructor have no access modifier and so are private, which leaves the static fields
 * as the only instances. The implicit conversion hands back the wrapped text wherever a string is
 * needed.
 */
using System;

namespace NorviMex.Common.Instrumentation
{
    public class ScreenName
    {
        /// <summary>
        /// Only assigned in the constructor, so each instance's text is fixed after creation.
        /// </summary>
        string value;

        ScreenName(string value)
        {
            // Null and empty are both rejected with ArgumentNullException.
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

        public static implicit operator string(ScreenName screen)
        {
            return screen.ToString();
        }

        public static readonly ScreenName Tutorial = new ScreenName("Tutorial");
        public static readonly ScreenName EventsList = new ScreenName("EventsList");
        public static readonly ScreenName Login = new ScreenName("Login");
        public static readonly ScreenName EventDetails = new ScreenName("EventDetails");
        public static readonly ScreenName EventLocationMap = new ScreenName("EventLocationMap");
        public static readonly ScreenName Talks = new ScreenName("Talks");
        /// <summary>
        /// Unlike the other fields, this one's text differs from its name: EventSchedule converts
        /// to "Schedule".
        /// </summary>
        public static readonly ScreenName EventSchedule = new ScreenName("Schedule");
        public static readonly ScreenName Exhibitors = new ScreenName("Exhibitors");
        public static readonly ScreenName EventPhotos = new ScreenName("EventPhotos");
        public static readonly ScreenName EventVideos = new ScreenName("EventVideos");
        public static readonly ScreenName Contacts = new ScreenName("Contacts");
        public static readonly ScreenName ContactNote = new ScreenName("ContactNote");
        public static readonly ScreenName Profile = new ScreenName("Profile");
        public static readonly ScreenName TalkDetails = new ScreenName("TalkDetails");
        public static readonly ScreenName SurveyQuestion = new ScreenName("SurveyQuestion");
        public static readonly ScreenName Question = new ScreenName("Question");
    }
}
