// Stand-in for Google Play Services base and location (Xamarin.GooglePlayServices.Base / .Location) for running on
// desktop .NET. Play Services count as available; a GoogleApiClient connects and tells its callbacks from the main
// queue a moment later; the geofencing API keeps the geofences added with their pending intents, and GeofencingStandIn crosses one
// (as the device's location would), sending its intent; GeofencingEvent.FromIntent reads the extras of that intent
// (transition, comma-separated request ids, error code).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        ConnectionResult() { }
        /// <summary>Never made here: a client never fails to connect.</summary>
        public string ErrorMessage { get; }
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>Play Services are taken to be present and up to date.</summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }
}

namespace Android.Gms.Common.Apis
{
    /// <summary>An API a client is built with.</summary>
    public sealed class Api : Java.Lang.Object { internal Api() { } }

    public class GoogleApiClient : Java.Lang.Object
    {
        readonly List<IConnectionCallbacks> callbacks;
        GoogleApiClient(List<IConnectionCallbacks> callbacks) { this.callbacks = callbacks; }

        internal bool IsConnected { get; private set; }

        /// <summary>Connects; OnConnected of each connection callback follows on the main thread a moment later, as Play
        /// Services reports it once its service is bound (never inside Connect).</summary>
        public void Connect()
        {
            if (IsConnected) return;
            IsConnected = true;
            // Connection here always succeeds, and IsConnected is true at once, before OnConnected
            // runs. Under Play Services a client counts as connected only after its service has
            // bound, and connecting can fail.
            new Handler(Looper.MainLooper).PostDelayed(() => { foreach (var c in callbacks) c.OnConnected(null); }, ConnectMillis);
        }

        const long ConnectMillis = 100;

        public void Disconnect() { IsConnected = false; }

        public interface IConnectionCallbacks : IJavaObject
        {
            void OnConnected(Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        public interface IOnConnectionFailedListener : IJavaObject
        {
            void OnConnectionFailed(ConnectionResult result);
        }

        public class Builder : Java.Lang.Object
        {
            readonly List<IConnectionCallbacks> callbacks = new List<IConnectionCallbacks>();
            public Builder(Context context) { }
            public Builder AddApi(Api api) => this;
            public Builder AddConnectionCallbacks(IConnectionCallbacks listener) { callbacks.Add(listener); return this; }
            /// <summary>
            /// The listener is dropped because a client here never fails to connect, whereas Play
            /// Services calls OnConnectionFailed on each such listener when a connection attempt
            /// fails.
            /// </summary>
            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) => this;
            public GoogleApiClient Build() => new GoogleApiClient(callbacks.ToList());
        }
    }
}

namespace Android.Gms.Location
{
    using Android.Gms.Common.Apis;

    public interface IGeofence : IJavaObject
    {
        string RequestId { get; }
    }

    public static class Geofence
    {
        public const int GeofenceTransitionEnter = 1, GeofenceTransitionExit = 2, GeofenceTransitionDwell = 4;
    }

    sealed class CircularGeofence : Java.Lang.Object, IGeofence
    {
        internal CircularGeofence(string id) { RequestId = id; }
        public string RequestId { get; }
        internal int Transitions;
        internal double Latitude, Longitude;
        internal float Radius;
        internal long ExpirationMillis;
    }

    public class GeofenceBuilder : Java.Lang.Object
    {
        string id;
        int transitions;
        double latitude, longitude;
        float radius = -1;
        long expiration;

        public GeofenceBuilder SetRequestId(string requestId) { id = requestId; return this; }
        public GeofenceBuilder SetTransitionTypes(int transitionTypes) { transitions = transitionTypes; return this; }
        public GeofenceBuilder SetCircularRegion(double latitude, double longitude, float radius) { this.latitude = latitude; this.longitude = longitude; this.radius = radius; return this; }
        public GeofenceBuilder SetExpirationDuration(long durationMillis) { expiration = durationMillis; return this; }

        public IGeofence Build()
        {
            if (id == null) throw new Java.Lang.IllegalArgumentException("Request ID not set.");
            if (transitions == 0) throw new Java.Lang.IllegalArgumentException("Transitions types not set.");
            if (radius <= 0 || latitude < -90 || latitude > 90 || longitude < -180 || longitude > 180)
                throw new Java.Lang.IllegalArgumentException("Geofence region not set or invalid.");
            if (expiration == 0) throw new Java.Lang.IllegalArgumentException("Expiration not set.");
            return new CircularGeofence(id) { Transitions = transitions, Latitude = latitude, Longitude = longitude, Radius = radius, ExpirationMillis = expiration };
        }
    }

    public static class GeofenceStatusCodes
    {
        public const int GeofenceNotAvailable = 1000, GeofenceTooManyGeofences = 1001, GeofenceTooManyPendingIntents = 1002;

        public static string GetStatusCodeString(int statusCode) => statusCode switch
        {
            GeofenceNotAvailable => "GEOFENCE_NOT_AVAILABLE",
            GeofenceTooManyGeofences => "GEOFENCE_TOO_MANY_GEOFENCES",
            GeofenceTooManyPendingIntents => "GEOFENCE_TOO_MANY_PENDING_INTENTS",
            _ => "unknown status code: " + statusCode,
        };
    }

    public class GeofencingRequest : Java.Lang.Object
    {
        public const int InitialTriggerEnter = 1;
        GeofencingRequest(List<IGeofence> geofences, int initialTrigger) { Geofences = geofences; InitialTrigger = initialTrigger; }
        internal List<IGeofence> Geofences { get; }
        internal int InitialTrigger { get; }

        public class Builder : Java.Lang.Object
        {
            readonly List<IGeofence> geofences = new List<IGeofence>();
            int initialTrigger = InitialTriggerEnter;
            public Builder AddGeofence(IGeofence geofence) { geofences.Add(geofence ?? throw new Java.Lang.IllegalArgumentException("geofence can't be null.")); return this; }
            public Builder SetInitialTrigger(int initialTrigger) { this.initialTrigger = initialTrigger; return this; }
            public GeofencingRequest Build()
            {
                if (geofences.Count == 0) throw new Java.Lang.IllegalArgumentException("No geofence has been added to this request.");
                return new GeofencingRequest(geofences.ToList(), initialTrigger);
            }
        }
    }

    public interface IGeofencingApi : IJavaObject
    {
        Task AddGeofencesAsync(GoogleApiClient client, GeofencingRequest geofencingRequest, Android.App.PendingIntent pendingIntent);
        Task RemoveGeofencesAsync(GoogleApiClient client, IList<string> geofenceRequestIds);
    }

    /// <summary>Keeps the added geofences with the intent each would start.</summary>
    sealed class GeofencingApi : Java.Lang.Object, IGeofencingApi
    {
        internal readonly Dictionary<string, (IGeofence Fence, PendingIntent Intent)> fences = new Dictionary<string, (IGeofence, PendingIntent)>();

        static void Check(GoogleApiClient client)
        {
            if (client == null || !client.IsConnected) throw new Java.Lang.IllegalStateException("GoogleApiClient is not connected yet.");
        }

        public Task AddGeofencesAsync(GoogleApiClient client, GeofencingRequest geofencingRequest, PendingIntent pendingIntent)
        {
            Check(client);
            // The request's initial trigger is ignored here and no transition is sent on adding.
            // Play Services, by contrast, sends an enter transition at once for a geofence the
            // device is already inside when InitialTriggerEnter is set. No limit of 100 geofences
            // per app is kept here either, unlike Play Services, which fails with
            // GeofenceTooManyGeofences.
            lock (fences) foreach (var f in geofencingRequest.Geofences) fences[f.RequestId] = (f, pendingIntent);
            return Task.CompletedTask;
        }

        public Task RemoveGeofencesAsync(GoogleApiClient client, IList<string> geofenceRequestIds)
        {
            Check(client);
            lock (fences) foreach (var id in geofenceRequestIds) fences.Remove(id);
            return Task.CompletedTask;
        }
    }

    public static class LocationServices
    {
        public static Api API { get; } = new Api();
        public static IGeofencingApi GeofencingApi { get; } = new GeofencingApi();
    }

    /// <summary>Not library API: the device's location, for a host program.</summary>
    public static class GeofencingStandIn
    {
        /// <summary>The device crosses the added geofence with that request id (transition: Geofence.GeofenceTransitionEnter or
        /// Exit): its pending intent is sent with the event's extras. False when no added geofence has that id and transition.</summary>
        public static bool Cross(string requestId, int transition)
        {
            var api = (GeofencingApi)LocationServices.GeofencingApi;
            (IGeofence Fence, PendingIntent Intent) added;
            lock (api.fences) if (!api.fences.TryGetValue(requestId, out added) || (((CircularGeofence)added.Fence).Transitions & transition) == 0) return false;
            added.Intent.Send(Application.Context, Result.Ok, new Intent().PutExtra(GeofencingEvent.TransitionExtra, transition).PutExtra(GeofencingEvent.GeofencesExtra, requestId));
            return true;
        }
    }

    public class GeofencingEvent : Java.Lang.Object
    {
        internal const string TransitionExtra = "com.google.android.location.intent.extra.transition";
        internal const string GeofencesExtra = "com.google.android.location.intent.extra.geofence_list";
        internal const string ErrorExtra = "gms_error_code";

        GeofencingEvent() { }

        public int ErrorCode { get; private set; } = -1;
        public bool HasError => ErrorCode != -1;
        public int GeofenceTransition { get; private set; } = -1;
        public IList<IGeofence> TriggeringGeofences { get; private set; } = new List<IGeofence>();

        /// <summary>The event carried by an intent; null for no intent.</summary>
        public static GeofencingEvent FromIntent(Intent intent)
        {
            if (intent == null) return null;
            var extras = intent.Extras ?? new Bundle();
            var ids = (extras.GetString(GeofencesExtra) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return new GeofencingEvent
            {
                ErrorCode = extras.GetInt(ErrorExtra, -1),
                GeofenceTransition = extras.GetInt(TransitionExtra, -1),
                TriggeringGeofences = ids.Select(id => (IGeofence)new CircularGeofence(id.Trim())).ToList(),
            };
        }
    }
}
