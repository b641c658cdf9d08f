/*
 * Stores in private shared preferences how many times the event-details tutorial has been
 * completed, and turns that count into a yes/no answer. Marking the tutorial as shown adds one to
 * the count, and clearing the flag or calling Reset sets the count back to zero.
 */
using System;

using Android.Content;

namespace NorviMex.Droid.TutorialControllers
{
	public static class TutorialPreferencesStore
	{
		private const string PreferencesFilename = "TutorialPreferences";

		/// <summary>
		/// Number of completed runs after which the tutorial counts as shown. With the limit at 2,
		/// a user sees the tutorial on two completed runs.
		/// </summary>
		private const int TutorialDisplayLimit = 2;

		// Event details
		private const string EventDetailsFABTutorialDisplayCountKey = "EventDetailsFABTutorialDisplayCountKey";

		private static ISharedPreferences GetSharedPreferences(Context caller)
		{
			if(caller == null)
			{
				throw new ArgumentNullException("caller");
			}

			return caller.GetSharedPreferences(PreferencesFilename, FileCreationMode.Private);
		}

		public static void Reset(Context caller)
		{
			if(caller == null)
			{
				throw new ArgumentNullException("caller");
			}

			SetEventDetailsFABTutorialShown(caller, false);
		}

		public static bool EventDetailsFABTutorialShown(Context caller)
		{
			if(caller == null)
			{
				throw new ArgumentNullException("caller");
			}

			int count = TutorialPreferencesStore.GetSharedPreferences(caller).GetInt(EventDetailsFABTutorialDisplayCountKey, 0);
			// A missing key reads as 0. Counts of 0 and 1 give false, and 2 or more give true.
			return (count >= TutorialDisplayLimit);
		}

		public static void SetEventDetailsFABTutorialShown(Context caller, bool newValue)
		{
			if(caller == null)
			{
				throw new ArgumentNullException("caller");
			}

			// The current count is read and written back in separate steps. Passing true adds one
			// (0 becomes 1), and passing false sets the count to 0 whatever it was.
			int count = TutorialPreferencesStore.GetSharedPreferences(caller).GetInt(EventDetailsFABTutorialDisplayCountKey, 0);

			if(!newValue)
			{
				count = 0;
			}
			else
			{
				count++;
			}

			// Apply saves the new count to the preferences in memory right away and writes it to
			// disk in the background.
			TutorialPreferencesStore.GetSharedPreferences(caller).Edit().PutInt(EventDetailsFABTutorialDisplayCountKey, count).Apply();
		}
	}
}
