/*
 * Mirrors the real auth module except for the authentication worker, which is a fake.
 */
using System;
using Android.Content;

using Ninject.Modules;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Fakes;
using NorviMex.Droid.Core.Authentication;
using NorviMex.Droid.Core.Common;

namespace NorviMex.Droid.Configuration.Modules
{
	public class FakeAndroidAuthModule : NinjectModule
	{
		private Context context;

		public FakeAndroidAuthModule (Context context)
		{
			if (context == null) {
				throw new ArgumentNullException ("context");
			}
			this.context = context;
		}

		public override void Load ()
		{
			// The only binding that differs. The context, context delegate, account manager
			// delegate and account-backed store stay the same Android implementations.
			Bind<IAuthenticationWorker> ().To<FakeAuthenticationWorker> ();

			Bind<Context> ().ToConstant (context);
			Bind<IContextDelegate> ().To<Droid.Core.Common.ContextDelegate> ();
			Bind<IAccountManagerDelegate> ().To<Droid.Core.Authentication.AccountManagerDelegate> ();
			Bind<IAuthenticationStore> ().To<Droid.Core.Authentication.AndroidAccountAuthStore> ();
		}
	}
}
