// Stand-in for Firebase Cloud Messaging (Xamarin.Firebase.Iid and Xamarin.Firebase.Messaging) for running on desktop
// .NET. Nothing is sent anywhere: the instance token is made on this device; the services turn the intents they are
// started with into their callbacks (INSTANCE_ID_EVENT -> OnTokenRefresh; any other -> OnMessageReceived, with the
// message read from the intent's extras, "gcm.notification.body" being the notification body). FirebaseStandIn
// delivers what Firebase would send: a message or a new token, to the app's service declared for it.
using System;
using System.Collections.Generic;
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
        public string Token { get; internal set; } = Guid.NewGuid().ToString("N") + ":" + Guid.NewGuid().ToString("N");
    }

    /// <summary>Not library API: Firebase's side, for a host program.</summary>
    public static class FirebaseStandIn
    {
        /// <summary>Rotates the token to token and tells the app's service declared for INSTANCE_ID_EVENT.</summary>
        public static void RefreshToken(string token)
        {
            FirebaseInstanceId.Instance.Token = token;
            Application.Context.StartService(new Intent("com.google.firebase.INSTANCE_ID_EVENT"));
        }

        /// <summary>Delivers a message (its notification's title and body, and its data) to the app's service declared for MESSAGING_EVENT.</summary>
        public static void Deliver(string title, string body, IEnumerable<KeyValuePair<string, string>> data)
        {
            var intent = new Intent("com.google.firebase.MESSAGING_EVENT").PutExtra("gcm.notification.title", title).PutExtra("gcm.notification.body", body);
            foreach (var kv in data) intent.PutExtra(kv.Key, kv.Value);
            Application.Context.StartService(intent);
        }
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
