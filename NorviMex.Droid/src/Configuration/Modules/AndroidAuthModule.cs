/*
 * Registers the real authentication services with Ninject: the authentication worker and the
 * account-backed store, whose delegates reach Android through the one Context passed to the
 * constructor and bound as a constant.
 */
using System;

using Android.Content;

using Ninject.Modules;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Implementations;
using NorviMex.Droid.Core.Authentication;
using NorviMex.Droid.Core.Common;

namespace NorviMex.Droid.Configuration.Modules
{
	public class AndroidAuthModule : NinjectModule
	{
		private Context context;

		public AndroidAuthModule (Context context)
		{
			if (context == null) {
				throw new ArgumentNullException ("context");
			}
			this.context = context;
		}

		public override void Load ()
		{
			Bind<IAuthenticationWorker> ().To<AuthenticationWorker> ();

			// Bound as a constant, so every object that asks for a Context gets this same
			// instance.
			Bind<Context> ().ToConstant (context);
			Bind<IContextDelegate> ().To<Droid.Core.Common.ContextDelegate> ();
			Bind<IAccountManagerDelegate> ().To<Droid.Core.Authentication.AccountManagerDelegate> ();
			Bind<IAuthenticationStore> ().To<Droid.Core.Authentication.AndroidAccountAuthStore> ();
		}
	}
}
