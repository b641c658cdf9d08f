// Stand-in for EstimoteSdk (the Xamarin binding of the Estimote Android SDK) for running on desktop .NET: the beacon
// manager connects at once (OnServiceReady) and keeps the regions it monitors. No device is here, so no beacon is
// ever seen and EnteredRegion and ExitedRegion are never raised.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace EstimoteSdk
{
    /// <summary>A beacon region: an identifier and the proximity UUID of its beacons.</summary>
    public class Region : Java.Lang.Object
    {
        public Region(string identifier, string proximityUUID) { Identifier = identifier; ProximityUUID = proximityUUID; }
        public string Identifier { get; }
        internal string ProximityUUID { get; }
        public override bool Equals(object obj) => obj is Region r && r.Identifier == Identifier && r.ProximityUUID == ProximityUUID;
        public override int GetHashCode() => (Identifier ?? "").GetHashCode();
    }

    /// <summary>A seen beacon.</summary>
    public class Beacon : Java.Lang.Object
    {
        Beacon() { }
        public string ProximityUUID { get; }
    }

    public class BeaconManager : Java.Lang.Object
    {
        readonly HashSet<Region> monitored = new HashSet<Region>();
        bool connected;
        public BeaconManager(Context context) { }

        public event EventHandler<EnteredRegionEventArgs> EnteredRegion;
        public event EventHandler<ExitedRegionEventArgs> ExitedRegion;

        /// <summary>Binds to the (absent) beacon service: ready at once.</summary>
        public void Connect(IServiceReadyCallback callback) { connected = true; callback.OnServiceReady(); }
        public void Disconnect() { connected = false; monitored.Clear(); }
        public void SetBackgroundScanPeriod(long scanPeriodMillis, long waitTimeMillis) { }

        public void StartMonitoring(Region region) { monitored.Add(region); }

        public void StopMonitoring(Region region) { monitored.Remove(region); }

        public interface IServiceReadyCallback : IJavaObject
        {
            void OnServiceReady();
        }

        public class EnteredRegionEventArgs : EventArgs
        {
            EnteredRegionEventArgs() { }
            public Region Region { get; }
            public IList<Beacon> Beacons { get; }
        }

        public class ExitedRegionEventArgs : EventArgs
        {
            ExitedRegionEventArgs() { }
        }
    }
}
