// Stand-in for Firebase Cloud Messaging (Xamarin.Firebase.Iid and Xamarin.Firebase.Messaging) for running on desktop
// .NET. Nothing is sent anywhere: the instance token is made on this device; the services turn the intents they are
// started with into their callbacks (INSTANCE_ID_EVENT -> OnTokenRefresh; any other -> OnMessageReceived, with the
// message read from the intent's extras, "gcm.notification.body" being the notification body).
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Iid
{
    /// <summary>The app instance's push registration.</summary>
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        static readonly Lazy<FirebaseInstanceId> instance = new Lazy<FirebaseInstanceId>(() => new FirebaseInstanceId());
        FirebaseInstanceId() { }

        public static FirebaseInstanceId Instance => instance.Value;

        /// <summary>The registration token, made once per process.</summary>
        public string Token { get; } = Guid.NewGuid().ToString("N") + ":" + Guid.NewGuid().ToString("N");
    }

    /// <summary>A service told when the token is created or rotated.</summary>
    public class FirebaseInstanceIdService : Service
    {
        public override IBinder OnBind(Intent intent) => null;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent?.Action == "com.google.firebase.INSTANCE_ID_EVENT") OnTokenRefresh();
            return StartCommandResult.NotSticky;
        }

        public virtual void OnTokenRefresh() { }
    }
}

namespace Firebase.Messaging
{
    /// <summary>A service that receives push messages.</summary>
    public class FirebaseMessagingService : Service
    {
        public override IBinder OnBind(Intent intent) => null;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            if (intent != null) OnMessageReceived(new RemoteMessage(intent.Extras ?? new Bundle()));
            return StartCommandResult.NotSticky;
        }

        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    /// <summary>A received push message.</summary>
    public sealed class RemoteMessage : Java.Lang.Object
    {
        readonly Bundle data;
        public RemoteMessage(Bundle data) { this.data = data; }

        /// <summary>The notification part, or null when the message has none.</summary>
        public Notification GetNotification() => data.ContainsKey("gcm.notification.body") ? new Notification(data.GetString("gcm.notification.body")) : null;

        public sealed class Notification : Java.Lang.Object
        {
            internal Notification(string body) { Body = body; }
            public string Body { get; }
        }
    }
}
