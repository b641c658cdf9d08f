/*
 * Binds every data-provider interface to its live type, each made anew per resolution.
 * RemoteExhibitorsProvider serves both IRemoteExhibitorsProvider and IRemoteAdvertisementsProvider
 * through two separate bindings, so a class taking both receives two distinct instances. The
 * exhibitors repository is the SQLite one. FakeDataProvidersModule rebinds five of these
 * interfaces to fakes.
 */
using Ninject;
using Ninject.Modules;
using NorviMex.Common.Caching;
using NorviMex.Common.Caching.Memory;
using NorviMex.Common.Caching.SQLite;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataAccess.Implementations;
using NorviMex.Common.Caching.Synchronization.Implementations;
using NorviMex.Common.Caching.Synchronization.Listeners;
using NorviMex.Common.Caching.Synchronization.Hooks;
using NorviMex.Common.DataListeners;
using NorviMex.Common.Caching.Synchronization;

namespace NorviMex.Common.Configuration
{
    public class DataProvidersModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IEventsProvider>().To<EventsProvider>();
            Bind<IQuestionsProvider>().To<QuestionsProvider>();
            Bind<IPersonsProvider>().To<PersonsProvider>();
            Bind<IFileProvider>().To<FileProvider>();
            Bind<ITalksProvider>().To<TalksProvider>();
            Bind<INotificationsProvider>().To<NotificationsProvider>();
            Bind<IContactsProvider>().To<ContactsProvider>();
            Bind<IRemoteContactsProvider>().To<RemoteContactsProvider>();
            Bind<IRemoteExhibitorsProvider>().To<RemoteExhibitorsProvider>();
            Bind<IExhibitorsRepository>().To<SQLiteExhibitorsRepository>();
            Bind<IEventContentsProvider>().To<RemoteEventContentsProvider>();
            Bind<IRemoteAdvertisementsProvider>().To<RemoteExhibitorsProvider>();
        }
    }
}
