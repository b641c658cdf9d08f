/*
 * Declares enter and leave callbacks, each given a geofence id string.
 */
namespace NorviMex.Common.PlatformServices
{
	public interface IGeofenceListener
	{
		void OnUserEnteredGeofence(string geofenceId);
		void OnUserLeftGeofence(string geofenceId);
	}
}
