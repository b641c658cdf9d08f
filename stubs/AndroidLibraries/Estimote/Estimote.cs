// Stand-in for EstimoteSdk (the Xamarin binding of the Estimote Android SDK) for running on desktop .NET: the beacon
// manager connects at once (OnServiceReady) and keeps the regions it monitors. No radio is here: EstimoteStandIn tells
// the connected managers of a beacon seen or lost, and a monitored region of its UUID raises EnteredRegion when its
// first beacon is seen and ExitedRegion when its last one is lost.
using System;
using System.Collections.Generic;
using System.Linq;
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
        internal Beacon(string proximityUUID, int major, int minor) { ProximityUUID = proximityUUID; Major = major; Minor = minor; }
        public string ProximityUUID { get; }
        internal int Major { get; }
        internal int Minor { get; }
    }

    public class BeaconManager : Java.Lang.Object
    {
        internal static readonly List<BeaconManager> Connected = new List<BeaconManager>();
        /// <summary>The monitored regions, each with the beacons of it in range.</summary>
        internal readonly Dictionary<Region, List<Beacon>> Monitored = new Dictionary<Region, List<Beacon>>();
        public BeaconManager(Context context) { }

        public event EventHandler<EnteredRegionEventArgs> EnteredRegion;
        public event EventHandler<ExitedRegionEventArgs> ExitedRegion;

        /// <summary>Binds to the (absent) beacon service: ready at once.</summary>
        public void Connect(IServiceReadyCallback callback) { lock (Connected) Connected.Add(this); callback.OnServiceReady(); }
        public void Disconnect() { lock (Connected) Connected.Remove(this); Monitored.Clear(); }
        public void SetBackgroundScanPeriod(long scanPeriodMillis, long waitTimeMillis) { }

        public void StartMonitoring(Region region) { if (!Monitored.ContainsKey(region)) Monitored[region] = new List<Beacon>(); }

        public void StopMonitoring(Region region) { Monitored.Remove(region); }

        internal void RaiseEntered(Region region, IList<Beacon> beacons) => EnteredRegion?.Invoke(this, new EnteredRegionEventArgs(region, beacons));
        internal void RaiseExited() => ExitedRegion?.Invoke(this, new ExitedRegionEventArgs());

        public interface IServiceReadyCallback : IJavaObject
        {
            void OnServiceReady();
        }

        public class EnteredRegionEventArgs : EventArgs
        {
            internal EnteredRegionEventArgs(Region region, IList<Beacon> beacons) { Region = region; Beacons = beacons; }
            public Region Region { get; }
            public IList<Beacon> Beacons { get; }
        }

        public class ExitedRegionEventArgs : EventArgs
        {
            internal ExitedRegionEventArgs() { }
        }
    }

    /// <summary>Not library API: the beacons around the device, for a host program.</summary>
    public static class EstimoteStandIn
    {
        /// <summary>A beacon comes into range (seen) or goes out of it; the monitored regions of its UUID are told.
        /// Returns how many monitored regions have that UUID.</summary>
        public static int Beacon(bool seen, string proximityUUID, int major, int minor)
        {
            List<BeaconManager> managers;
            lock (BeaconManager.Connected) managers = BeaconManager.Connected.ToList();
            int regions = 0;
            foreach (var manager in managers)
                foreach (var region in manager.Monitored.Keys.Where(r => string.Equals(r.ProximityUUID, proximityUUID, StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    regions++;
                    var inRange = manager.Monitored[region];
                    var known = inRange.FirstOrDefault(b => b.Major == major && b.Minor == minor);
                    if (seen && known == null)
                    {
                        inRange.Add(new Beacon(proximityUUID, major, minor));
                        if (inRange.Count == 1) manager.RaiseEntered(region, inRange.ToList());
                    }
                    else if (!seen && known != null)
                    {
                        inRange.Remove(known);
                        if (inRange.Count == 0) manager.RaiseExited();
                    }
                }
            return regions;
        }
    }
}
