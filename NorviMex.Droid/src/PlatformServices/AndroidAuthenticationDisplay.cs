/*
 * Shows the login screen at most once per hour and waits for its result. The time of the last
 * prompt is kept in private shared preferences. If fewer than 60 minutes have passed since then,
 * the method returns false without any UI. Otherwise it records the current time, listens on the
 * local broadcast manager for "LoginCompletedAction", starts LoginActivity, and returns the
 * boolean "LoginResultExtra" from the broadcast it awaits.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Support.V4.Content;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Utility;
using Android.App;

namespace NorviMex.Droid.PlatformServices
{
	public class AndroidAuthenticationDisplay : IAuthenticationUIDisplay
	{
		private const string AuthenticationDisplayPreferencesFile = "AuthenticationDisplayPreferences";
		private const string LastAuthenticationRequestTimestampKey = "LastAuthenticationRequestTimestamp";
		/// <summary>
		/// Compared with the minutes since the last prompt. For a prompt at 10:00, a call at 10:45
		/// (45 minutes) returns false and a call at 11:05 (65 minutes) shows the login screen.
		/// </summary>
		private const int MinimumDelayBetweenRequestsInMinutes = 60; // an hour

		private readonly Context context;
		private readonly IDateTimeZoneConverter dateTimeConverter;

		public AndroidAuthenticationDisplay(Context context, IDateTimeZoneConverter dateTimeConverter)
		{
			if (context == null)
				throw new ArgumentNullException("context");

            if (dateTimeConverter == null)
                throw new ArgumentNullException("dateTimeConverter");

            this.context = context;
            this.dateTimeConverter = dateTimeConverter;
		}

		public async Task<bool> PromptUserForAuthenticationAsync()
		{
			ISharedPreferences prefManager = context.GetSharedPreferences(AuthenticationDisplayPreferencesFile, FileCreationMode.Private);

			if (prefManager.Contains(LastAuthenticationRequestTimestampKey))
			{
				// The Contains check means the default of 0 is never used as a real timestamp.
				long lastRequestTimestamp = prefManager.GetLong(LastAuthenticationRequestTimestampKey, 0);

				DateTime lastRequestTime = dateTimeConverter.ConvertUnixTimeToLocalDateTime(lastRequestTimestamp);
				DateTime now = DateTime.Now;

				double minutesSinceLastRequest = (now - lastRequestTime).TotalMinutes;

				if (minutesSinceLastRequest < MinimumDelayBetweenRequestsInMinutes)
				{
					return false;
				}
			}

			// Saved as UTC Unix time before the activity starts, so a prompt counts toward the
			// hour even if the user cancels it. It is read back as local time.
			long currentTimestamp = dateTimeConverter.ConvertDateTimeToUTCUnixTime(DateTime.Now);
			prefManager.Edit().PutLong(LastAuthenticationRequestTimestampKey, currentTimestamp).Apply();

			DotNetBroadcastReceiver receiver = new DotNetBroadcastReceiver();
			// The receiver is registered before the activity starts, so a completion broadcast
			// sent quickly is not missed.
			LocalBroadcastManager.GetInstance(context).RegisterReceiver(receiver, new IntentFilter("LoginCompletedAction"));

			context.StartActivity(typeof(LoginActivity));

			Intent completedIntent = await receiver.WaitForBroadcastAsync();
			// A broadcast without the extra counts as a failed login.
			return completedIntent.GetBooleanExtra("LoginResultExtra", defaultValue: false);
		}
	}
}
