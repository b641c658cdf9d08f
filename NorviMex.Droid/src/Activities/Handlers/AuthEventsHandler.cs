using System;
using Android.App;
using Android.Content;
using Android.Support.V4.Content;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Activities.Handlers
{
	/// <summary>
	/// Tells a screen when the user has logged in or out, from the local broadcasts sent by the login
	/// screen and by a logout, and asks a logged-out user to log in. Listens between OnCreate and
	/// OnDestroy.
	/// </summary>
	public class AuthEventsHandler
	{
		/// <summary>
		/// Local broadcast that a logout sends when it has completed.
		/// </summary>
		public const string LogoutCompletedAction = "LogoutCompletedAction";

		readonly Activity owner;
		DotNetBroadcastReceiver receiver;

		/// <summary>
		/// Raised when the user has logged in (or registered).
		/// </summary>
		public event EventHandler LoginSuccess;

		/// <summary>
		/// Raised when the user has logged out.
		/// </summary>
		public event EventHandler LogoutSuccess;

		public AuthEventsHandler (Activity owner)
		{
			if (owner == null) {
				throw new ArgumentNullException (nameof (owner));
			}

			this.owner = owner;
		}

		/// <summary>
		/// Starts listening; call it from the screen's OnCreate.
		/// </summary>
		public void OnCreate ()
		{
			var broadcastManager = LocalBroadcastManager.GetInstance (owner);
			receiver = new DotNetBroadcastReceiver (broadcastManager);
			receiver.BroadcastReceived += OnBroadcastReceived;
			broadcastManager.RegisterReceiver (receiver, new IntentFilter (LoginActivity.LoginCompletedAction));
			broadcastManager.RegisterReceiver (receiver, new IntentFilter (LogoutCompletedAction));
		}

		/// <summary>
		/// Stops listening; call it from the screen's OnDestroy.
		/// </summary>
		public void OnDestroy ()
		{
			// Disposing the receiver unregisters it.
			receiver?.Dispose ();
			receiver = null;
		}

		/// <summary>
		/// Offers login or registration; a success arrives as LoginSuccess.
		/// </summary>
		public void ShowLoginPrompt ()
		{
			CommonDialogs.ShowLoginRequiredDialog (owner);
		}

		void OnBroadcastReceived (object sender, Intent intent)
		{
			if (intent.Action == LogoutCompletedAction) {
				LogoutSuccess?.Invoke (this, EventArgs.Empty);
			} else if (intent.GetBooleanExtra (LoginActivity.LoginResultExtra, false)) {
				LoginSuccess?.Invoke (this, EventArgs.Empty);
			}
		}
	}
}
