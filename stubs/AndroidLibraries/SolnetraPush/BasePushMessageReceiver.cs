// Stand-in for the Solnetra push SDK's BasePushMessageReceiver (not in the Solnetra.Beacons binding) for running on desktop .NET:
// a broadcast receiver that hands each intent it receives to OnMessageReceive. Nothing registers with a push service.
using Android.Content;

namespace Solnetra
{
    public abstract class BasePushMessageReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent) => OnMessageReceive(intent);

        /// <summary>Handles a push message intent.</summary>
        protected abstract void OnMessageReceive(Intent intent);
    }
}
