/*
 * Turns each incoming Firebase message that carries a notification payload into a local Android
 * notification. Tapping the notification opens the tutorial screen. The title is fixed, and only
 * the payload body is shown as the text.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Support.V4.App;
using Firebase.Messaging;
using NorviMex.Droid.Activities;

namespace NorviMex.Droid.FirebaseMessaging
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class NorvimexFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
			var notification = message.GetNotification();
			// Data-only messages have no notification part, so they are dropped here and nothing
			// is shown.
			if (notification == null)
				return;
			SendNotification(notification.Body);
        }

        void SendNotification(string body)
        {


            var intent = new Intent(this, typeof(TutorialActivity));
            intent.AddFlags(ActivityFlags.ClearTop);
            // OneShot lets this pending intent be sent only once.
            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);

            var soundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            var notificationBuilder = new NotificationCompat.Builder(this)
                .SetSmallIcon(Resource.Drawable.norvimex_logo)
                .SetVibrate(new long[] { 1000, 1000, 1000, 1000, 1000 }) //milisegundos
                .SetContentTitle("Nuevo mensaje")
                .SetContentText(body)
                .SetAutoCancel(true)
                .SetSound(soundUri)
                .SetContentIntent(pendingIntent);
            var notificationManager = NotificationManager.FromContext(this);

            // Every notification is posted with the same id 0, so each new message replaces the
            // one already shown instead of adding another.
            notificationManager.Notify(0, notificationBuilder.Build());
        }


    }


}
