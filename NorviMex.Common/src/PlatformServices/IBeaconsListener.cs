namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// This interface must be implemented in order to receive
	/// beacon notifications from native beacons.
	/// </summary>
	public interface IBeaconsListener
	{
		/// <summary>
		/// Raised when a new beacon is detected.
		/// </summary>
		/// <param name="regionName">Region name which the detected beacon belongs to.</param>
		/// <param name="beaconUuid">Beacon unique identifier.</param>
		void OnBeaconDetected(string regionName, string beaconUuid);
	}
}
