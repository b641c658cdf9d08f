/*
 * Turns a publication time into display text: the full date for posts a day or older, otherwise a
 * localized plural "hours ago" or "minutes ago" string.
 */
using Android.Content;
using System;

namespace NorviMex.Droid.Adapters.ViewHolders.Utility
{
    public static class PublicationDateHelper
    {
        public static string GetPublicationDateOffsetString(Context caller, DateTime publicationDate)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }

            string publicationDateString = "";
            // Elapsed time is measured against local DateTime.Now.
            TimeSpan timeSincePublicationDate = DateTime.Now - publicationDate;

            // Days is the whole-day component, so 25 hours gives 1 and the full "F" date and time
            // pattern.
            if (timeSincePublicationDate.Days > 0)
            {
                publicationDateString = publicationDate.ToString("F");
            }
            else
            {
                if (timeSincePublicationDate.Hours > 0)
                {
                    // The count goes in twice: once to pick the plural form, once as the format
                    // argument; 3h40m gives 3.
                    publicationDateString = caller.Resources.GetQuantityString(Resource.Plurals.postProfile_postPublishedHoursAgo,
                        timeSincePublicationDate.Hours, timeSincePublicationDate.Hours);
                }
                else
                {
                    int minutesSincePublicationDate = timeSincePublicationDate.Minutes;

                    if (minutesSincePublicationDate == 0)
                    {
                        // Posts under a minute old read as one minute rather than zero.
                        minutesSincePublicationDate = 1;
                    }

                    publicationDateString = caller.Resources.GetQuantityString(Resource.Plurals.postProfile_postPublishedMinutesAgo,
                        minutesSincePublicationDate, minutesSincePublicationDate);
                }
            }

            return publicationDateString;
        }
    }
}
