using Android.App;
using Android.OS;
using Android.Support.V7.App;
using NorviMex.Droid.Fragments;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// Shows a user's profile as a QR code (ProfileShareFragment), for the user id and name of its intent's
	/// ProfileShareFragment.UserIdExtra and UserNameExtra.
	/// </summary>
	[Activity(Label = "@string/title_activity_share_profile")]
	public class ShareProfileActivity : AppCompatActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.GenericFragmentContainer);

			if (savedInstanceState == null)
			{
				var shareFragment = ProfileShareFragment.Create(Intent.GetLongExtra(ProfileShareFragment.UserIdExtra, -1),
					Intent.GetStringExtra(ProfileShareFragment.UserNameExtra));
				SupportFragmentManager.BeginTransaction().Add(Resource.Id.FragmentContainer, shareFragment).Commit();
			}
		}
	}
}
