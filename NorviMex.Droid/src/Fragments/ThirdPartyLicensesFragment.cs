/*
 * Shows the bundled third-party license text in a WebView. The view is inflated, then bound in
 * OnViewCreated, and only after that is the local HTML asset loaded.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Webkit;

using Com.Lilarcor.Cheeseknife;

namespace NorviMex.Droid.Fragments
{
	public class ThirdPartyLicensesFragment : Fragment
	{
		[InjectView(Resource.Id.licenses)]
		WebView licensesDisplay;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate (Resource.Layout.ThirdPartyLicenses, container, false);
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			// Injection must come before LoadLicensesIntoDisplay, because licensesDisplay stays
			// null until Cheeseknife binds it.
			Cheeseknife.Inject (this, view);
			LoadLicensesIntoDisplay ();
		}

		void LoadLicensesIntoDisplay ()
		{
			licensesDisplay.LoadUrl ("file:///android_asset/Licenses.html");
		}
	}
}
