using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using NorviMex.Common.DataModels;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Activities;
using Uri = Android.Net.Uri;

namespace NorviMex.Droid.PlatformServices
{
	/// <summary>
	/// Android implementation of a notification display service.
	/// </summary>
	public class AndroidNotificationsDisplay : INotificationDisplay
	{
		private Context context;
		private NotificationManagerCompat notificationManager;
		/// <summary>
		/// Shared by every instance so each notification gets its own id; reusing an id would
		/// replace the notification already shown under it.
		/// </summary>
		private static int NotificationsCount;

		public AndroidNotificationsDisplay(Context context)
		{
			if (context == null)
				throw new ArgumentNullException("context");
			
			this.context = context;
			notificationManager = NotificationManagerCompat.From(context);
		}

		/// <summary>
		/// Makes the NorviMex app display a user notification.
		/// </summary>
		/// <param name="notification">
		/// The notification to display.
		/// </param>
		public void ShowNotification(NorviMexNotification<string> notification)
		{
			if (notification == null)
				throw new ArgumentNullException("notification");

			ShowNotification(notification.Title, notification.Content, notification.Link);
		}

		/// <summary>
		/// Makes the NorviMex app display a user notification.
		/// </summary>
		/// <param name="title">
		/// The notification's title.
		/// </param>
		/// <param name="contents">
		/// The notification's contents.
		/// </param>
		/// <param name="link">
		/// A link that should open when the user taps the notification.
		/// </param>
		public void ShowNotification(string title, string contents, string link)
		{
			if (string.IsNullOrEmpty(contents))
			{
				// Android notifications do not accept an empty content string.
				return;
			}

			if (string.IsNullOrEmpty(title))
			{
				title = context.GetString(Resource.String.NorviMex_DefaultNotificationTitle);
			}

			// Verify that the link is valid.
			bool isLinkValid = true;
			Intent intent = null;

			if (!string.IsNullOrWhiteSpace(link))
			{
				Uri uri = Uri.Parse(link);

				if (string.IsNullOrEmpty(uri.Scheme))
				{
					// Default to HTTP.
					uri = Uri.Parse("http://" + link);
				}

				intent = new Intent(Intent.ActionView, uri);

				// Check if there is any component on the device that can handle the link.
				if (context.PackageManager.QueryIntentActivities(intent, 0).Any() == false)
				{
					isLinkValid = false;
				}
			}
			else
			{
				// No link specified at all.
				isLinkValid = false;
			}

			// If the link is invalid, then instead make a "NorviMex deep-link" that the NorviMex app itself will be
			// able to handle. (Because no matter what, we don't want to open a 404 page or other error.)
			if (isLinkValid == false)
			{
				intent = new Intent(Intent.ActionView, Uri.Parse("vikyapp://"));
			}

			// Request code 0 with UpdateCurrent means every notification shares one PendingIntent,
			// whose extras are replaced with the latest ones.
			PendingIntent pendingIntent = PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.UpdateCurrent);

			int defaults = (int)(NotificationDefaults.Vibrate | NotificationDefaults.Lights);
			NotificationCompat.Builder builder = new NotificationCompat.Builder(context)
			                                     .SetPriority(NotificationCompat.PriorityDefault)
			                                     .SetContentText(contents)
			                                     .SetContentTitle(title)
			                                     .SetSmallIcon(Resource.Drawable.ic_notification)
			                                     .SetDefaults(defaults)
			                                     .SetContentIntent(pendingIntent);
			// BigTextStyle is applied only from JellyBean on, so long contents can expand instead
			// of being cut off to one line.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean) 
			{
				NotificationCompat.BigTextStyle style = new NotificationCompat.BigTextStyle();
				style.BigText(contents);
				builder.SetStyle(style);
			}

			var notification = builder.Build();
			// AutoCancel removes the notification once the user taps it.
			notification.Flags |= NotificationFlags.AutoCancel;
			notificationManager.Notify(NotificationsCount++, notification);
		}
	}
}
