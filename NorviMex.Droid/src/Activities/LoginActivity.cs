using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.Exceptions;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// Logs the user in with user name and password, or asks for a password reset. When it is left,
	/// it sends the local broadcast LoginCompletedAction, whose LoginResultExtra tells whether the
	/// user logged in.
	/// </summary>
	[Activity(Label = "@string/Login")]
	public class LoginActivity : AppCompatActivity, LoaderManager.ILoaderCallbacks
	{
		public const string LoginCompletedAction = "LoginCompletedAction";
		public const string LoginResultExtra = "LoginResultExtra";

		private const int AuthLoaderId = 1;

		[InjectView(Resource.Id.UsernameText)]
		private EditText usernameText;

		[InjectView(Resource.Id.PasswordText)]
		private EditText passwordText;

		[InjectView(Resource.Id.LoginWarningText)]
		private TextView warningText;

		private AuthLoader authLoader;
		private bool loggedIn;

		/// <summary>
		/// Opens the login screen; true once the user has logged in, false when the screen was left
		/// without it.
		/// </summary>
		public static Task<bool> LoginAsync(Context caller)
		{
			return StartAndAwaitLoginCompletedAsync(caller, typeof(LoginActivity));
		}

		/// <summary>
		/// Starts the given screen and waits for its LoginCompletedAction broadcast.
		/// </summary>
		internal static async Task<bool> StartAndAwaitLoginCompletedAsync(Context caller, Type screen)
		{
			if (caller == null)
			{
				throw new ArgumentNullException(nameof(caller));
			}

			var broadcastManager = LocalBroadcastManager.GetInstance(caller);
			// Disposing the receiver unregisters it.
			using (var receiver = new DotNetBroadcastReceiver(broadcastManager))
			{
				broadcastManager.RegisterReceiver(receiver, new IntentFilter(LoginCompletedAction));

				var intent = new Intent(caller, screen);
				if (!(caller is Activity))
				{
					intent.AddFlags(ActivityFlags.NewTask);
				}
				caller.StartActivity(intent);

				Intent completedIntent = await receiver.WaitForBroadcastAsync();
				return completedIntent.GetBooleanExtra(LoginResultExtra, false);
			}
		}

		/// <summary>
		/// Sends the LoginCompletedAction broadcast with its result.
		/// </summary>
		internal static void SendLoginCompleted(Context sender, bool loggedIn)
		{
			var completedIntent = new Intent(LoginCompletedAction);
			completedIntent.PutExtra(LoginResultExtra, loggedIn);
			LocalBroadcastManager.GetInstance(sender).SendBroadcast(completedIntent);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.Login);
			Cheeseknife.Inject(this);

			this.authLoader = (AuthLoader)SupportLoaderManager.InitLoader(AuthLoaderId, null, this);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			// Leaving the screen, by logging in or by going back, completes the login request.
			if (IsFinishing)
			{
				SendLoginCompleted(this, this.loggedIn);
			}
		}

		[InjectOnClick(Resource.Id.LoginButton)]
		private void OnLoginButtonClicked(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(usernameText.Text) || string.IsNullOrEmpty(passwordText.Text))
			{
				warningText.Text = GetString(Resource.String.EmptyCredentialsWarning);
				return;
			}

			if (this.authLoader.IsLoggingIn)
			{
				return;
			}

			warningText.Text = GetString(Resource.String.LoggingIn);
			this.authLoader.PerformLogin(usernameText.Text.Trim(), passwordText.Text);
		}

		[InjectOnClick(Resource.Id.PasswordRecoveryLink)]
		private void OnPasswordRecoveryClicked(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(usernameText.Text))
			{
				warningText.Text = GetString(Resource.String.username_empty);
				return;
			}

			if (!this.authLoader.IsRecoveringPassword)
			{
				this.authLoader.RecoverPassword(usernameText.Text.Trim());
			}
		}

		public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args)
		{
			return new AuthLoader(this);
		}

		public void OnLoaderReset(Android.Support.V4.Content.Loader loader)
		{
		}

		public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
		{
			var error = ((LoaderResponse)data).Exception;

			switch (((AuthLoader.IResponse)data).ResponseType)
			{
				case AuthLoader.ResultType.Login:
					if (error == null)
					{
						this.loggedIn = true;
						Finish();
						return;
					}
					// An unknown user answers 404, a wrong password 401.
					bool badCredentials = error is AccountNotFoundException || error is AuthenticationRequiredException;
					warningText.Text = GetString(badCredentials ? Resource.String.LoginError : Resource.String.error_generic_api_service);
					break;

				case AuthLoader.ResultType.PasswordRecovery:
					warningText.Text = GetString(error == null ? Resource.String.PasswordRecoverySuccess : Resource.String.error_generic_api_service);
					break;
			}
		}
	}
}
