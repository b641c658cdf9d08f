/*
 * Registers and removes circular geofences through Google Play Services and routes their
 * transitions to GeofenceListenerService. The GoogleApiClient is built in the constructor but
 * connected later: InitializeAsync requests location permissions and then connects. Each geofence
 * operation first checks Play Services and reconnects if a connection callback has marked the
 * client unavailable. The IDs of registered fences are kept in addedFenceIds and written to shared
 * preferences after each add or remove, so ClearAllGeofences can remove fences registered in an
 * earlier process. Connection callbacks complete the pending TaskCompletionSource that connect
 * attempts await.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.OS;
using Android.Support.V4.Content;
using Java.Lang;
using NorviMex.Common.Exceptions;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Utility;
using AssertionException = System.Exception;

namespace NorviMex.Droid.PlatformServices
{
	public class AndroidGeofenceDelegate : Java.Lang.Object, IGeofenceDelegate,
		GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener
	{
		private PermissionsRequestBroker permissionsBroker;
		private Context context;
		private GoogleApiClient googleApiClient;

		/// <summary>
		/// Loaded from shared preferences at construction and rewritten by UpdateCachedFenceIds
		/// after every change.
		/// </summary>
		private List<string> addedFenceIds;
		private bool playServicesAvailable;
		/// <summary>
		/// Set by OnConnected and cleared by OnConnectionSuspended and OnConnectionFailed;
		/// EnsureGoogleAPIClientIsAvailable reconnects while it is false.
		/// </summary>
		private bool googleAPIClientAvailable;
		private TaskCompletionSource<int> googleApiConnectionTCS;

		public const int GeofencePermissionsRequestCode = 134;
		private const string SharedPreferencesId = "GeofencesCache";

		public AndroidGeofenceDelegate(Context context, PermissionsRequestBroker permissionsBroker)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}
			if (permissionsBroker == null)
			{
				throw new ArgumentNullException(nameof(permissionsBroker));
			}

			this.context = context;
			this.permissionsBroker = permissionsBroker;

			// Loaded before the client is built, so the cached IDs are present even if no
			// connection is ever made.
			this.LoadFenceIdsFromCache();
			this.googleApiClient = new GoogleApiClient.Builder(context)
				.AddConnectionCallbacks(this)
				.AddOnConnectionFailedListener(this)
				.AddApi(LocationServices.API)
				.Build();
		}

		public bool IsGeofencingAvailable
		{
			get
			{
				var apiAvailability = GoogleApiAvailability.Instance;
				// Queried on every read rather than cached, and the result is also stored in
				// playServicesAvailable.
				this.playServicesAvailable = apiAvailability.IsGooglePlayServicesAvailable(context) == ConnectionResult.Success;
				return this.playServicesAvailable;
			}
		}

		public async Task InitializeAsync()
		{
			// Ask for runtime permissions on Android 6.0 or above
			if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
			{
				// Only location permissions not yet granted are requested. Any denial throws
				// SecurityException, and the client is then never connected.
				var unapprovedPermissions = LocationPermissions.Where((permission) => ContextCompat.CheckSelfPermission(this.context, permission) != global::Android.Content.PM.Permission.Granted);
				if (unapprovedPermissions.Any())
				{
					// Underlying code only works for API >= 6.0, assumes we want to do the same for Location permissions
					var permissionResults = await this.permissionsBroker.RequestPermissionsAsync(unapprovedPermissions);
					if (!permissionResults.All((global::Android.Content.PM.Permission permissionResult) => permissionResult == global::Android.Content.PM.Permission.Granted))
					{
						throw new System.Security.SecurityException("The user did not approve all the location permissions");
					}
				}
			}

			await InitializeGoogleAPIClient();
		}

		private async Task InitializeGoogleAPIClient()
		{
			// A new source is created for each connect attempt, and calls made while it is pending
			// await the same one. OnConnected or OnConnectionFailed completes it and then clears it.
			var connectionTCS = googleApiConnectionTCS;
			if (connectionTCS == null)
			{
				connectionTCS = googleApiConnectionTCS = new TaskCompletionSource<int>();
				googleApiClient.Connect();
			}
			await connectionTCS.Task;
		}

		public Task DisposeAsync()
		{
			this.googleApiClient.Disconnect();
			this.googleApiClient.Dispose();
			this.googleApiClient = null;
			return Task.FromResult(0);
		}

		private async Task EnsureGoogleAPIClientIsAvailable()
		{
			// Throws rather than returning when Play Services is missing. The public callers check
			// IsGeofencingAvailable beforehand, so they return silently instead.
			if (!this.IsGeofencingAvailable)
			{
				throw new InvalidOperationException("Geofencing is not available right now");
			}

			if (!this.googleAPIClientAvailable)
			{
				await InitializeGoogleAPIClient();
			}
		}

		public async void ClearAllGeofences()
		{
			// If no fence IDs are cached, or Play Services is missing, the method returns early and
			// does not connect.
			if (!this.addedFenceIds.Any() || !this.IsGeofencingAvailable)
			{
				return;
			}

			await this.EnsureGoogleAPIClientIsAvailable();
			// Removes every cached ID in one request. The local list and the preferences are
			// cleared only after that request completes.
			await LocationServices.GeofencingApi.RemoveGeofencesAsync(this.googleApiClient, this.addedFenceIds);
			this.addedFenceIds.Clear();
			this.UpdateCachedFenceIds();
		}

		public async void StartMonitoringGeofence(double latitude, double longitude, double radiusInMeters, string fenceId)
		{
			// When Play Services is missing, this does nothing, as the removal methods do.
			if (!this.IsGeofencingAvailable)
			{
				return;
			}

			await this.EnsureGoogleAPIClientIsAvailable();

			var geofenceBuilder = new GeofenceBuilder();
			// Each fence reports both enter and exit, and it expires after 24 hours (86,400,000
			// ms).
			geofenceBuilder.SetRequestId(fenceId)
				.SetTransitionTypes(Geofence.GeofenceTransitionEnter | Geofence.GeofenceTransitionExit)
				.SetCircularRegion(latitude, longitude, (float)radiusInMeters)
				.SetExpirationDuration((long)TimeSpan.FromHours(24).TotalMilliseconds);

			IGeofence geofence = null;
			try
			{
				geofence = geofenceBuilder.Build();
			}
			catch (IllegalArgumentException)
			{
				//possible we get an exception if the radius has been tuned to a value to small. catch -> abandon monitor
				return;
			}

			var geofencingRequestBuilder = new GeofencingRequest.Builder();
			// InitialTriggerEnter makes a device that is already inside the circle report an enter
			// transition right after registration.
			geofencingRequestBuilder.SetInitialTrigger(GeofencingRequest.InitialTriggerEnter);
			geofencingRequestBuilder.AddGeofence(geofence);
			var geofencingRequest = geofencingRequestBuilder.Build();

			var intent = new Intent(context, typeof(Services.GeofenceListenerService));
			// Request code 0 with UpdateCurrent yields the same PendingIntent for every fence, so
			// all transitions go to the one service.
			var pendingIntent = PendingIntent.GetService(context, 0, intent, PendingIntentFlags.UpdateCurrent);

			await LocationServices.GeofencingApi.AddGeofencesAsync(this.googleApiClient, geofencingRequest, pendingIntent);
			// The ID is recorded only after Play Services has accepted the request; a fence
			// rejected by Build above is never cached.
			this.addedFenceIds.Add(fenceId);
			this.UpdateCachedFenceIds();
		}

		public async void StopMonitoringGeofence(string fenceId)
		{
			// The ID check comes before the availability check, so an empty ID throws even when
			// Play Services is missing.
			if (string.IsNullOrEmpty(fenceId))
			{
				throw new ArgumentNullException(nameof(fenceId));
			}

			if (!this.IsGeofencingAvailable)
			{
				return;
			}

			await this.EnsureGoogleAPIClientIsAvailable();

			//remove the geofence
			await LocationServices.GeofencingApi.RemoveGeofencesAsync(this.googleApiClient, new[] { fenceId });
			this.addedFenceIds.Remove(fenceId);
			this.UpdateCachedFenceIds();
		}

		private void LoadFenceIdsFromCache()
		{
			this.addedFenceIds = new List<string>();

			var prefs = context.GetSharedPreferences(SharedPreferencesId, FileCreationMode.Private);
			// When the key is absent, the empty list passed as the default comes back. The result
			// is copied into a new List so it can be changed.
			var cachedFenceIds = prefs.GetStringSet("addedFenceIds", this.addedFenceIds);
			this.addedFenceIds = cachedFenceIds.ToList();
		}

		private void UpdateCachedFenceIds()
		{
			if (this.addedFenceIds == null)
			{
				throw new InvalidOperationException(string.Format("{0} cannot be null", "addedFenceIds"));
			}

			var prefs = context.GetSharedPreferences(SharedPreferencesId, FileCreationMode.Private);
			var editor = prefs.Edit();
			editor.PutStringSet("addedFenceIds", this.addedFenceIds);
			// Apply updates the in-memory preferences at once and writes them to disk in the
			// background.
			editor.Apply();
		}

		public void EvaluateCurrentPositionAgainstGeofences()
		{
			// Android ain't got no geofence evaluation yo
		}

		public void OnConnected(Bundle connectionHint)
		{
			this.googleAPIClientAvailable = true;

			// Only a connect attempt started by InitializeGoogleAPIClient leaves a pending source.
			// Clearing it afterwards lets the next attempt create a fresh one.
			if (this.googleApiConnectionTCS != null)
			{
				this.googleApiConnectionTCS.SetResult(0);
				this.googleApiConnectionTCS = null;
			}
		}

		public void OnConnectionSuspended(int cause)
		{
			// Only the flag changes here; the next geofence operation calls
			// InitializeGoogleAPIClient again.
			this.googleAPIClientAvailable = false;
		}

		public void OnConnectionFailed(ConnectionResult result)
		{
			this.googleAPIClientAvailable = false;

			if (this.googleApiConnectionTCS != null)
			{
				// AssertionException is an alias of System.Exception here. It carries the
				// connection result's error message to whoever is awaiting the connect.
				var exception = new AssertionException(result.ErrorMessage);
				this.googleApiConnectionTCS.SetException(exception);
				this.googleApiConnectionTCS = null;
			}
		}

		private static readonly string[] LocationPermissions = new[]
		{
			Android.Manifest.Permission.Internet,
			Android.Manifest.Permission.AccessWifiState,
			Android.Manifest.Permission.AccessNetworkState,
			Android.Manifest.Permission.AccessFineLocation,
			Android.Manifest.Permission.AccessCoarseLocation
		};
	}
}
