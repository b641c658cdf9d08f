/*
 * Hosts the about-app fragment under a toolbar in the generic fragment container, and is that
 * fragment's navigation callback for opening the third-party licences.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Droid.Fragments;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// About the app, reached from the home's menu; its licences replace it until Back.
	/// </summary>
	[Activity(Label = "@string/AboutNorviMex")]
	public class AppInfoActivity : AppCompatActivity, AppInfoFragment.INavigationCallbacks
	{
		[InjectView(Resource.Id.toolbar)]
		private Android.Support.V7.Widget.Toolbar toolbar;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.GenericFragmentContainer);
			Cheeseknife.Inject(this);
			SetSupportActionBar(toolbar);

			// Only on a fresh start: after a recreation the fragment manager restores the fragment
			// it had, and adding another would stack a second copy.
			if (savedInstanceState == null)
			{
				SupportFragmentManager.BeginTransaction().Add(Resource.Id.FragmentContainer, new AppInfoFragment()).Commit();
			}
		}

		public void ShowThirdPartyLicenses()
		{
			SupportFragmentManager.BeginTransaction()
				.Replace(Resource.Id.FragmentContainer, new ThirdPartyLicensesFragment())
				.AddToBackStack(null)
				.Commit();
		}
	}
}
