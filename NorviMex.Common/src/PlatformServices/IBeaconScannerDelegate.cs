using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Interface for obtaining nearby beacon updates.
	/// </summary>
	public interface IBeaconScannerDelegate
	{
		/// <summary>
		/// Check this before starting to scan.
		/// </summary>
		bool IsScanningAvailable { get; }

		/// <summary>
		/// Pair with DisposeAsync, and start scanning only after this completes.
		/// </summary>
		Task InitializeAsync();

		Task DisposeAsync();

		/// <summary>
		/// Starts the scanning associated beacons located in a given region.
		/// </summary>
		/// <param name="regionName">Region name.</param>
		/// <param name="beaconUuids">Beacon uuids.</param>
		void StartScanningRegion(string regionName, IEnumerable<System.Guid> beaconUuids);

		/// <summary>
		/// Stops the scanning a given region.
		/// </summary>
		/// <param name="regionName">Region name.</param>
		void StopScanningRegion(string regionName);

		/// <summary>
		/// Removes a beacon from a given region.
		/// </summary>
		/// <param name="regionName">Region name to remove the beacon from.</param>
		/// <param name="beaconGuid">Beacon unique guid.</param>
		void RemoveBeaconFromRegion(string regionName, System.Guid beaconGuid);
	}
}
