using Android.App;
using Firebase.Iid;

namespace NorviMex.Droid.FirebaseMessaging
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseIIDService : FirebaseInstanceIdService
    {
        // Called by Firebase when the instance ID token is created or rotated.
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
        }
    }
}
