/*
 * Registers a new account from a name, an email, a password and a gender that a button steps
 * through, by handing a request to an AuthLoader. The loader's result either marks the screen as
 * registered and finishes it, or shows a warning and leaves the form open for another try. Callers
 * await the outcome through LoginActivity.StartAndAwaitLoginCompletedAsync. OnDestroy reports the
 * registered flag, but only when the activity is really finishing.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Exceptions;
using NorviMex.Droid.Loaders;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// Creates an account, which also logs the user in. Like the login screen, it sends
	/// LoginActivity.LoginCompletedAction when it is left, so screens waiting for a login hear of it.
	/// </summary>
	[Activity(Label = "@string/Registration")]
	public class RegistrationActivity : AppCompatActivity, LoaderManager.ILoaderCallbacks
	{
		private const int AuthLoaderId = 1;

		[InjectView(Resource.Id.NameText)]
		private EditText nameText;

		[InjectView(Resource.Id.EmailText)]
		private EditText emailText;

		[InjectView(Resource.Id.PasswordText)]
		private EditText passwordText;

		[InjectView(Resource.Id.GenderButton)]
		private Button genderButton;

		[InjectView(Resource.Id.LoginWarningText)]
		private TextView warningText;

		private AuthLoader authLoader;
		private string[] genderNames;
		private Gender gender;
		/// <summary>
		/// Set only by a successful registration result in OnLoadFinished, and read in OnDestroy.
		/// Leaving the screen without success therefore reports false.
		/// </summary>
		private bool registered;

		/// <summary>
		/// Opens the registration screen; true once the account was created, false when the screen
		/// was left without it.
		/// </summary>
		public static Task<bool> RegisterAsync(Context caller)
		{
			return LoginActivity.StartAndAwaitLoginCompletedAsync(caller, typeof(RegistrationActivity));
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.RegistrationForm);
			Cheeseknife.Inject(this);

			// The names are in the order of the Gender values.
			this.genderNames = Resources.GetStringArray(Resource.Array.Genders);
			// The gender starts at default(Gender), value 0, so the button first shows the first
			// name of the array.
			genderButton.Text = this.genderNames[(int)this.gender];

			// After a recreation, InitLoader returns the existing loader for AuthLoaderId, so a
			// registration already running keeps its AuthLoader.
			this.authLoader = (AuthLoader)SupportLoaderManager.InitLoader(AuthLoaderId, null, this);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			// IsFinishing is false when the activity is destroyed only to be recreated, as on
			// rotation. Only a real exit sends the result.
			if (IsFinishing)
			{
				LoginActivity.SendLoginCompleted(this, this.registered);
			}
		}

		[InjectOnClick(Resource.Id.GenderButton)]
		private void OnGenderButtonClicked(object sender, EventArgs e)
		{
			// Steps to the next name and wraps around at the end. With three names, value 2 gives
			// (2 + 1) % 3 = 0. The Gender values must run from 0 to Length - 1.
			this.gender = (Gender)(((int)this.gender + 1) % this.genderNames.Length);
			genderButton.Text = this.genderNames[(int)this.gender];
		}

		[InjectOnClick(Resource.Id.RegistrationButton)]
		private void OnRegistrationButtonClicked(object sender, EventArgs e)
		{
			// Name and email need a non-whitespace character, while the password only needs to be
			// non-empty. Only name and email are trimmed in the request.
			if (string.IsNullOrWhiteSpace(nameText.Text) || string.IsNullOrWhiteSpace(emailText.Text) || string.IsNullOrEmpty(passwordText.Text))
			{
				warningText.Text = GetString(Resource.String.EmptyCredentialsWarning);
				return;
			}

			// A second tap while a request runs does nothing.
			if (this.authLoader.RegistrationInProgress)
			{
				return;
			}

			var request = new NorviMexRegistrationRequest(nameText.Text.Trim(), emailText.Text.Trim(), this.gender, passwordText.Text);
			this.authLoader.PerformRegistration(request);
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
			// Results that are not registrations are ignored. The data must implement
			// AuthLoader.IResponse for this cast.
			if (((AuthLoader.IResponse)data).ResponseType != AuthLoader.ResultType.Registration)
			{
				return;
			}

			var error = ((LoaderResponse)data).Exception;
			if (error == null)
			{
				this.registered = true;
				Finish();
				return;
			}

			// An email already in use gets its own message, and any other error gets the generic
			// one.
			warningText.Text = GetString(error is EmailAlreadyUsedException ? Resource.String.registration_email_used : Resource.String.AccountCreationError);
		}
	}
}
