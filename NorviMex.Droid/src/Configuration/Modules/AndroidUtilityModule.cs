/*
 * Binds app utilities: one permissions broker per kernel, and a single Picasso instance built from
 * the application context.
 */
using Android.Content;

using Ninject.Modules;

using Square.Picasso;

using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Configuration.Modules
{
	public class AndroidUtilityModule : NinjectModule
	{
		private Context appContext;

		public AndroidUtilityModule (Context appContext)
		{
			if (appContext == null) {
				throw new ActivityNotFoundException ("appContext");
			}
			this.appContext = appContext;
		}

		public override void Load ()
		{
			Bind<PermissionsRequestBroker> ().ToSelf ().InSingletonScope ();
			// Picasso is built when Load runs, not on first use.
			var picasso = PicassoCreator.CreatePicasso (appContext);
			Bind<Picasso> ().ToConstant (picasso);
		}
	}
}
