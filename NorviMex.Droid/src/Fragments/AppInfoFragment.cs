/*
 * Builds an about screen that shows the app's version and release mode and turns each tapped
 * control into an action. The host activity must implement INavigationCallbacks. OnAttach checks
 * this, and the licenses button passes control back to the host through it. The other buttons are
 * handled here directly. They show the current push token in a dialog, open an external link
 * through a view intent, launch the tutorial again, or clear the stored state of the contextual
 * tutorials.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Com.Lilarcor.Cheeseknife;
using Firebase.Iid;
using Android.Support.V7.App;
using NorviMex.Droid.TutorialControllers;
using NorviMex.Droid.Activities;

namespace NorviMex.Droid.Fragments
{
	public class AppInfoFragment : Fragment
	{
		public interface INavigationCallbacks
		{
			void ShowThirdPartyLicenses ();
		}

		INavigationCallbacks navCallbacks;

		[InjectView (Resource.Id.briritro_link)]
		TextView briritroLink;

		[InjectView (Resource.Id.app_version)]
		TextView appVersion;

		public override void OnAttach (Context context)
		{
			base.OnAttach (context);
			// The activity is cast, not the context argument. A host without the interface fails
			// at attach time, so the click handlers can call navCallbacks without checking for
			// null.
			navCallbacks = Activity as INavigationCallbacks;

			if (navCallbacks == null) {
				throw new InvalidOperationException ("AppInfoFragment can only be attached to an INavigationCallbacks implementation");
			}
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View rootView = inflater.Inflate (Resource.Layout.AppInfo, container, false);
			// Views must be injected before OnViewCreated, which writes to briritroLink and
			// appVersion.
			Cheeseknife.Inject (this, rootView);
			return rootView;
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			// The OR adds the underline flag and keeps any paint flags the TextView already has.
			briritroLink.PaintFlags |= PaintFlags.UnderlineText;
			PackageInfo packageInfo = Activity.PackageManager.GetPackageInfo (
				Activity.PackageName, 
				PackageInfoFlags.Activities
			);

			// For example, versionName "1.2", versionCode 15 and a ReleaseMode string "beta" give
			// "(1.2) 15 - BETA".
			appVersion.Text = String.Format (
				"({0}) {1} - {2}", 
				packageInfo.VersionName, 
				packageInfo.VersionCode, 
				Resources.GetString (Resource.String.ReleaseMode).ToUpper ()
			);
		}

		[InjectOnClick(Resource.Id.licenses)]
		void OnLicensesButtonClicked (object source, EventArgs e)
		{
			navCallbacks.ShowThirdPartyLicenses ();
		}

		[InjectOnClick(Resource.Id.pushToken)]
		void OnPushTokenInfoClicked (object source, EventArgs e)
		{
			AlertDialog.Builder alert = new AlertDialog.Builder (Activity);
			alert.SetTitle (GetString (Resource.String.PushKey));
			// The token is read on every click, so the dialog shows whatever value Firebase holds
			// at that moment.
			string pushToken = FirebaseInstanceId.Instance.Token;
			alert.SetMessage (pushToken);
			AlertDialog alertDialog = alert.Create ();
			alertDialog.Show ();
		}

		[InjectOnClick(Resource.Id.briritro_link)]
		void OnBriritroLinkClicked (object source, EventArgs e)
		{
			string uriString = Activity.GetString (Resource.String.BriritroUri);
			Intent linkIntent = new Intent (Intent.ActionView);
			linkIntent.SetData (Android.Net.Uri.Parse (uriString));
			Activity.StartActivity (linkIntent);
		}

		[InjectOnClick(Resource.Id.tutorialButton)]
		void OnTutorialButtonClicked (object source, EventArgs e)
		{
			var intent = new Intent (Activity, typeof (TutorialActivity));
			// The boolean travels under this literal key, so the receiver must look it up with
			// exactly the same string.
			intent.PutExtra ("TutorialOverrideArgKey", true);
			StartActivity (intent);
		}

		[InjectOnClick(Resource.Id.resetTutorialButton)]
		void OnResetContextualTutorialsButtonClicked (object source, EventArgs e)
		{
			// Nothing is shown to the user here. The reset only changes what
			// TutorialPreferencesStore has stored for this context.
			TutorialPreferencesStore.Reset (Activity);
		}
	}
}
