using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.OS;
using Ninject;
using NorviMex.Common.PlatformServices;
using NorviMex.Droid.Configuration;

namespace NorviMex.Droid.PlatformServices.Services
{
	/// <summary>
	/// Android service that listens for geofence-related events.
	/// </summary>
	[Service]
	public class GeofenceListenerService : Service
	{
		private IEnumerable<IGeofenceListener> geofenceListeners;

		/// <summary>
		/// Mandatory ProvideDependencies method that is configured via property injection.
		/// </summary>
		[Inject]
		public void ProvideDependencies(IEnumerable<IGeofenceListener> geofenceListeners)
		{
			if (geofenceListeners == null)
				throw new ArgumentNullException("geofenceListeners");
			
			this.geofenceListeners = geofenceListeners;
		}

		public override void OnCreate()
		{
			base.OnCreate();

			// Dependencies are injected here because Android creates the service itself, so
			// nothing can be passed to a constructor.
			ServiceLocator.Inject(this);
		}

		/// <summary>
		/// Bindable service (we do not support this).
		/// </summary>
		/// <returns>
		/// Always returns null.
		/// </returns>
		public override IBinder OnBind(Intent intent)
		{
			return null;
		}

		/// <summary>
		/// Android event handler.
		/// </summary>
		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			var geofencingEvent = GeofencingEvent.FromIntent(intent);

			if (geofencingEvent == null)
				return StartCommandResult.Sticky;

			if (geofencingEvent.HasError == true)
			{
				// Identify common errors.

				Dictionary<int, string> commonErrors =
					new Dictionary<int, string>
				{
					{GeofenceStatusCodes.GeofenceNotAvailable, "GeofenceNotAvailable"},
					{GeofenceStatusCodes.GeofenceTooManyGeofences, "GeofenceTooManyGeofences"},
					{GeofenceStatusCodes.GeofenceTooManyPendingIntents, "GeofenceTooManyPendingIntents"}
				};
					
				string status;
				// The three common codes get fixed names; any other code falls back to the Play
				// Services status string.
				if (commonErrors.TryGetValue(geofencingEvent.ErrorCode, out status) == false)
				{
					status = GeofenceStatusCodes.GetStatusCodeString(geofencingEvent.ErrorCode);
				}

				if (string.IsNullOrEmpty(status))
					status = "Unknown error";
				
				// Errors are not passed on to the listeners; the service just keeps running.
				return StartCommandResult.Sticky;
			}

			// Get the transition type.
			int geofenceTransition = geofencingEvent.GeofenceTransition;

			switch (geofenceTransition)
			{
				case Android.Gms.Location.Geofence.GeofenceTransitionEnter:

					OnGeofenceTransitionEnter(geofencingEvent);
					break;

				case Android.Gms.Location.Geofence.GeofenceTransitionExit:

					// The user is leaving an event's geofence area.
					OnGeofenceTransitionLeave(geofencingEvent);
					break;

				case Android.Gms.Location.Geofence.GeofenceTransitionDwell:
					break;

				default:
					break;
			}

			return StartCommandResult.Sticky;
		}

		  
		/// <summary>
		/// Android event handler.
		/// </summary>
		private void OnGeofenceTransitionEnter(GeofencingEvent fencingEvent)
		{
			// Note: this could be an event for several actual geofences.
			if (fencingEvent == null)
				throw new ArgumentNullException("fencingEvent");

			// One event can report several geofences at once, so each triggering request id goes
			// to every listener.
			var fenceIds = fencingEvent.TriggeringGeofences.Select(gf => gf.RequestId);

			if (fenceIds.Any() == false)
				return;

			foreach (string fenceId in fenceIds)
			{
				foreach (IGeofenceListener listener in geofenceListeners)
				{
					listener.OnUserEnteredGeofence(fenceId);
				}
			}
		}

		/// <summary>
		/// Android event handler.
		/// </summary>
		private void OnGeofenceTransitionLeave(GeofencingEvent fencingEvent)
		{
			// Note: this could be an event for several actual geofences.
			if (fencingEvent == null)
				throw new ArgumentNullException("fencingEvent");

			var fenceIds = fencingEvent.TriggeringGeofences.Select(gf => gf.RequestId);

			if (fenceIds.Any() == false)
				return;

			foreach (string fenceId in fenceIds)
			{
				foreach (IGeofenceListener listener in geofenceListeners)
				{
					listener.OnUserLeftGeofence(fenceId);
				}
			}
		}
	}
}
