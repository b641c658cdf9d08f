/*
 * Wraps the Estimote BeaconManager so shared code can monitor beacons grouped by geofence.
 * InitializeAsync must run first: it obtains runtime permissions, then creates and connects the
 * manager, and waits until OnServiceReady completes the connection task. StartScanningRegion turns
 * each beacon GUID into a region whose identifier is the geofence name, a '|' and the GUID, and
 * records that region in scannedRegions. StopScanningRegion finds regions again by that prefix. On
 * region entry the geofence name is split back out of the identifier and every listener is told of
 * the detection.
 */
using Android.Content;
using Android.OS;
using EstimoteSdk;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Utility;
using Android.Support.V4.Content;
using Android.Content.PM;
using System.Security;
using System.Linq;

namespace NorviMex.Droid.PlatformServices
{
	public class AndroidBeaconsDelegate : Java.Lang.Object, IBeaconScannerDelegate, BeaconManager.IServiceReadyCallback
	{
		private readonly Context context;
		private readonly PermissionsRequestBroker permissionsBroker;
		/// <summary>
		/// Every listener in this sequence is called on each region entry, and the sequence is
		/// enumerated again for each event.
		/// </summary>
		private readonly IEnumerable<IBeaconsListener> beaconListeners;

		private BeaconManager beaconManager;
		/// <summary>
		/// Completed by OnServiceReady. InitializeAsync awaits it, so callers continue only once
		/// the manager reports it is ready.
		/// </summary>
		private readonly TaskCompletionSource<int> beaconManagerConnectionTcs;
		private readonly string[] BeaconPermissions = new[]
		{
			Android.Manifest.Permission.BluetoothAdmin,
			Android.Manifest.Permission.Bluetooth,
			Android.Manifest.Permission.AccessCoarseLocation,
			Android.Manifest.Permission.AccessFineLocation,
			Android.Manifest.Permission.Internet,
			Android.Manifest.Permission.AccessNetworkState
		};

		/// <summary>
		/// Regions started through StartScanningRegion, kept so that StopScanningRegion and
		/// RemoveBeaconFromRegion can pass the same Region instances back to StopMonitoring.
		/// </summary>
		private readonly List<Region> scannedRegions = new List<Region>();

		public AndroidBeaconsDelegate(Context context, PermissionsRequestBroker permissionsBroker, IEnumerable<IBeaconsListener> beaconListeners)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}
			if (permissionsBroker == null)
			{
				throw new ArgumentNullException(nameof(permissionsBroker));
			}
			if (beaconListeners == null)
			{
				throw new ArgumentNullException(nameof(beaconListeners));
			}

			this.context = context;
			this.permissionsBroker = permissionsBroker;
			this.beaconListeners = beaconListeners;

			beaconManagerConnectionTcs = new TaskCompletionSource<int>();
		}

		/// <summary>
		/// True only when the OS version is at least KitKat and the device reports the Bluetooth LE
		/// system feature.
		/// </summary>
		public bool IsScanningAvailable
		{
			get
			{
				if (Build.VERSION.SdkInt < BuildVersionCodes.Kitkat)
				{
					// Bluetooth low energy requires Android 4.3
					return false;
				}

				if (!this.context.PackageManager.HasSystemFeature(global::Android.Content.PM.PackageManager.FeatureBluetoothLe))
				{
					return false;
				}

				return true;
			}
		}

		public async Task InitializeAsync()
		{
			// Runtime permission checks apply from Android 6.0 (API 23); earlier versions grant
			// manifest permissions at install, so this block is skipped there. Only permissions
			// not yet granted are requested, and a single denial throws SecurityException before
			// any manager is created.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
			{
				var unapprovedPermissions = BeaconPermissions.Where((permission) => ContextCompat.CheckSelfPermission(this.context, permission) != Android.Content.PM.Permission.Granted);
				if (unapprovedPermissions.Any())
				{
					// Underlying code only works for API >= 6.0, assumes we want to do the same for Location permissions
					var permissionResults = await this.permissionsBroker.RequestPermissionsAsync(unapprovedPermissions);
					if (!permissionResults.All((Permission permissionResult) => permissionResult == Permission.Granted))
					{
						throw new SecurityException("The user did not approve all the beacon permissions");
					}
				}
			}

			this.beaconManager = new BeaconManager(this.context);
			this.beaconManager.Connect(this);

			// Background monitoring scans for 5000 ms and then waits 10000 ms; both values are
			// passed in milliseconds.
			this.beaconManager.SetBackgroundScanPeriod((long)TimeSpan.FromSeconds(5).TotalMilliseconds, (long)TimeSpan.FromSeconds(10).TotalMilliseconds);

			// Now setup the two handlers methods that will relay the notifications
			this.beaconManager.EnteredRegion += OnUserEnteredBeaconRegion;
			this.beaconManager.ExitedRegion += OnUserLeftBeaconRegion;

			// Wait for the OnServiceReady method to be called, and mark the TCS as done
			await beaconManagerConnectionTcs.Task;
		}

		private void OnUserEnteredBeaconRegion(object sender, BeaconManager.EnteredRegionEventArgs enteredRegionEventArgs)
		{
			var beaconRegion = enteredRegionEventArgs.Region;

			// For an identifier such as "Lobby|<guid>", this yields "Lobby".
			var geofenceName = ExtractGeofenceNameFromRegionName(beaconRegion.Identifier);
			// The reported beacon ID is the proximity UUID of the first beacon in the event, not a
			// value parsed from the region identifier.
			var beaconId = enteredRegionEventArgs.Beacons.First().ProximityUUID.ToString();

			foreach (var beaconListener in this.beaconListeners)
			{
				beaconListener.OnBeaconDetected(geofenceName, beaconId);
			}
		}

		private void OnUserLeftBeaconRegion(object sender, BeaconManager.ExitedRegionEventArgs exitedRegionEventArgs)
		{
		}

		public void StartScanningRegion(string geofenceName, IEnumerable<Guid> beaconGuids)
		{
			if (string.IsNullOrEmpty(geofenceName))
			{
				throw new ArgumentNullException(nameof(geofenceName));
			}
			if (beaconGuids == null)
			{
				throw new ArgumentNullException(nameof(beaconGuids));
			}

			// Materialized once, so the emptiness check and the region loop do not enumerate the
			// caller's sequence twice. An empty set returns without touching the manager.
			var beaconGuidArray = beaconGuids.ToArray();
			if (!beaconGuidArray.Any())
			{
				return;
			}

			// Each GUID gets its own region: the identifier comes from GenerateRegionName, and the
			// second argument is the GUID's string form.
			Func<Guid, Region> regionBuilder = (guid) => new Region(GenerateRegionName(geofenceName, guid), guid.ToString());
			foreach (var beaconRegion in beaconGuidArray.Select(regionBuilder))
			{
				this.beaconManager.StartMonitoring(beaconRegion);
				this.scannedRegions.Add(beaconRegion);
			}
		}

		public void StopScanningRegion(string geofenceName)
		{
			if (string.IsNullOrEmpty(geofenceName))
			{
				throw new ArgumentNullException(nameof(geofenceName));
			}

			// The '|' is appended so that stopping "Shop" does not also match the regions of
			// "Shop2". The matches are copied to a list first because scannedRegions is changed
			// inside the loop.
			var matchingRegions = this.scannedRegions.Where(x => x.Identifier.StartsWith(geofenceName + "|")).ToList();
			foreach (var matchingRegion in matchingRegions)
			{
				this.beaconManager.StopMonitoring(matchingRegion);
				this.scannedRegions.Remove(matchingRegion);
			}
		}

		public void RemoveBeaconFromRegion(string geofenceName, Guid beaconGuid)
		{
			var regionName = this.GenerateRegionName(geofenceName, beaconGuid);
			// Looks up the tracked region by its exact identifier, so the same instance that was
			// started is the one stopped.
			var beaconRegion = this.scannedRegions.FirstOrDefault((region) => region.Identifier == regionName);
			if (beaconRegion == null)
			{
				// We allow the situation where we may have removed the beacon on a previous execution, so recreate
				// the region from scratch (and hope for the best)
				beaconRegion = new Region(regionName, beaconGuid.ToString());
			}

			this.beaconManager.StopMonitoring(beaconRegion);
		}

		public Task DisposeAsync()
		{
			this.beaconManager.Disconnect();
			return Task.FromResult(0);
		}

		private string ExtractGeofenceNameFromRegionName(string regionName)
		{
			if (string.IsNullOrEmpty(regionName))
			{
				throw new ArgumentNullException(nameof(regionName));
			}

			// Inverse of GenerateRegionName: the text before the first '|' is taken as the
			// geofence name.
			var components = regionName.Split('|');
			return components[0];
		}

		private string GenerateRegionName(string geofenceName, Guid beaconGuid)
		{
			if (string.IsNullOrEmpty(geofenceName))
			{
				throw new ArgumentNullException(nameof(geofenceName));
			}

			// Produces, for example, "Lobby|" followed by the GUID in its default hyphenated form.
			// StopScanningRegion and ExtractGeofenceNameFromRegionName both rely on this '|'
			// layout.
			return string.Format("{0}|{1}", geofenceName, beaconGuid);
		}

		void BeaconManager.IServiceReadyCallback.OnServiceReady()
		{
			// Releases the await at the end of InitializeAsync.
			this.beaconManagerConnectionTcs.SetResult(0);
		}

	}
}
