/*
 * Declares platform geofence monitoring: circular fences set by latitude, longitude and a radius
 * in meters, started and stopped by a string id.
 */
using System.Threading.Tasks;

namespace NorviMex.Common.PlatformServices
{
	public interface IGeofenceDelegate
	{
		Task InitializeAsync();

		Task DisposeAsync();

		bool IsGeofencingAvailable { get; }

		void StartMonitoringGeofence(double latitude, double longitude, double radiusInMeters, string fenceId);

		void StopMonitoringGeofence(string fenceId);

		void ClearAllGeofences();

		void EvaluateCurrentPositionAgainstGeofences();
	}
}
