using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Com.Lilarcor.Cheeseknife;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// The launcher: shows the tutorial the first time, then goes on to the events home. Once the
	/// tutorial has been seen it goes straight on, unless TutorialOverrideArgKey asks for it again.
	/// </summary>
	[Activity(Label = "@string/ApplicationName", MainLauncher = true)]
	// The app's own link scheme, which a notification without a usable link opens.
	[IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "vikyapp")]
	public class TutorialActivity : AppCompatActivity
	{
		public const string TutorialOverrideArgKey = "TutorialOverrideArgKey";

		private const string PreferencesFile = "Norvimex";

		/// <summary>
		/// Written when the tutorial is left, so it also marks the tutorial as seen; true asks the
		/// event details screen for its follow tour, which sets it back to false.
		/// </summary>
		private const string ShowTutorialKey = "ShowTutorial";

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			var preferences = GetSharedPreferences(PreferencesFile, FileCreationMode.Private);
			if (preferences.Contains(ShowTutorialKey) && !Intent.GetBooleanExtra(TutorialOverrideArgKey, false))
			{
				ShowHome();
				return;
			}

			SetContentView(Resource.Layout.TutorialActivity);
			Cheeseknife.Inject(this);
		}

		[InjectOnClick(Resource.Id.TutorialActionButton)]
		private void OnContinueClicked(object sender, EventArgs e)
		{
			GetSharedPreferences(PreferencesFile, FileCreationMode.Private).Edit().PutBoolean(ShowTutorialKey, true).Commit();
			// The first event the user opens after the tutorial shows how to follow it.
			EventsActivity.tutorialFollowing = true;
			ShowHome();
		}

		private void ShowHome()
		{
			// ClearTop returns to the home when the tutorial was opened from it.
			StartActivity(new Intent(this, typeof(EventsActivity)).AddFlags(ActivityFlags.ClearTop));
			Finish();
		}
	}
}
