/*
 * Receives push intents for the app and turns them into a displayed notification. Android creates
 * the receiver itself, so the constructor asks ServiceLocator to inject the notification display
 * and context through InjectDependencies.
 */
using System;
using System.Linq;
using Android.Content;
using Solnetra;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Configuration;
using Android.App;
using Ninject;

namespace NorviMex.Droid.PushMessaging
{
	/// <summary>
	/// Only senders holding this permission can deliver to the receiver. The three filters cover
	/// incoming messages, registration intents and retry intents.
	/// </summary>
	[BroadcastReceiver(Permission = "com.google.android.c2dm.permission.SEND")]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" }, Categories = new[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new[] { "com.google.android.c2dm.intent.REGISTRATION" }, Categories = new[] { "@PACKAGE_NAME@" })]
	[IntentFilter(new[] { "com.google.android.gcm.intent.RETRY" }, Categories = new[] { "@PACKAGE_NAME@" })]
	class SolneTraMessageReceiver : BasePushMessageReceiver
	{
		private INotificationDisplay notificationDisplay;
		private Context context;

		public SolneTraMessageReceiver()
		{
			ServiceLocator.Inject(this);
		}

		[Inject]
		public void InjectDependencies(INotificationDisplay notificationDisplay, Context context)
		{
			if (notificationDisplay == null)
			{
				throw new ArgumentNullException(nameof(notificationDisplay));
			}
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}

			this.notificationDisplay = notificationDisplay;
			this.context = context;
		}

		protected override void OnMessageReceive(Intent messageIntent)
		{

			// Extract the extra data bundle and retrieve the String keys
			var bundleKeys = messageIntent.Extras.KeySet();

			// An intent with no extras carries nothing to show, so it is dropped.
			if (bundleKeys.Any())
			{
				foreach (var key in bundleKeys)
				{
				}
			}
			else
			{
				return;
			}

			var notificationHeading = messageIntent.GetStringExtra(PWExtras.NotificationTitle);
			// The body is read from PWExtras.NotificationContents, and without a body nothing is
			// shown.
			var notificationMessage = messageIntent.GetStringExtra(PWExtras.NotificationContents);
			var notificationLink = messageIntent.GetStringExtra(PWExtras.NotificationLink);

			if (string.IsNullOrEmpty(notificationMessage))
			{
				return;
			}

			// A missing heading falls back to the app name resource and a missing link falls back
			// to a fixed scheme-only URI, so ShowNotification gets a value for each of its three
			// arguments.
			if (string.IsNullOrEmpty(notificationHeading))
			{
				notificationHeading = context.GetString(Resource.String.app_name);
			}

			if (string.IsNullOrEmpty(notificationLink))
			{
				notificationLink = "vikyapp://";
			}
			notificationDisplay.ShowNotification(notificationHeading, notificationMessage, notificationLink);
		}

		private static class PWExtras
		{
			public const string NotificationTitle = "header";
			public const string NotificationContents = "title";
			public const string NotificationLink = "l";

			public const string ExtraJSONData = "u";
			public const string SoundFile = "s";
			public const string BackgroundColor = "ibc";
			public const string LedColor = "led";
		}
	}
}
