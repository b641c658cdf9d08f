using Ninject.Modules;

using NorviMex.Common.Application.Components.Providers;
using NorviMex.Common.Caching;
using NorviMex.Common.DataAccess;

namespace NorviMex.Droid.Configuration.Modules
{
	/// <summary>
	/// For the fake kernel, loaded right after the live data providers, SQLite caching and beacon
	/// modules, which bind what has no fake or in-memory version (talks, event contents, contacts,
	/// exhibitors repository, events cache, sync controller and log, remote providers; most of
	/// their classes are internal to the common library). It drops the live bindings that the fake
	/// and in-memory modules loaded after it replace, and binds the fake beacon payloads.
	/// </summary>
	internal class FakeKernelOverridesModule : NinjectModule
	{
		public override void Load ()
		{
			Unbind<IEventsProvider> ();
			Unbind<IQuestionsProvider> ();
			Unbind<IPersonsProvider> ();
			Unbind<IFileProvider> ();
			Unbind<INotificationsProvider> ();

			Unbind<IContactsCache> ();
			Unbind<IPersonsCache> ();
			Unbind<IBeaconPayloadsCache> ();
			Unbind<ICachingStrategy> ();

			Rebind<IBeaconPayloadsProvider> ().To<FakeBeaconPayloadsProvider> ();
		}
	}
}
