/*
 * Keeps contact data for an event alive across configuration changes and drops it when a cache
 * sync finishes. A local broadcast receiver, registered on first attach, listens for sync
 * completion; each completion clears the cached manifests and contact streams and then signals
 * SynchronizationsObservable, so callers can ask again and get fresh data. GetManifests caches one
 * fetch until a sync or any contact change broadcast clears it. GetContactChangesObservable builds
 * one stream per event: the stored contacts as additions, followed by live change broadcasts,
 * replayed from the start to every subscriber and delivered on the main context.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Common.Utility;
using NorviMex.Droid.Adapters.ViewHolders.Utility;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments.Contacts;
using NorviMex.Droid.Utility;
using NorviMex.Droid.ViewModels;
using Ninject;

using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;

namespace NorviMex.Droid.WorkerFragments {
  public class ContactsWorkerFragment : Fragment {
    #region Dependencies

    private IContactsProvider contactsProvider;
    private IDateTimeZoneConverter dateTimeConverter;

    [Inject]
    public void ProvideDependencies(IContactsProvider contactsProvider, IDateTimeZoneConverter dateTimeConverter) {
      if (contactsProvider == null)
        throw new ArgumentNullException("contactsProvider");
      if (dateTimeConverter == null)
        throw new ArgumentNullException("dateTimeConverter");
      this.contactsProvider = contactsProvider;
      this.dateTimeConverter = dateTimeConverter;
    }

    #endregion

    /// <summary>
    /// Provides access to country flag icon caching.
    /// </summary>
    public FlagIconCache FlagCache { get; private set; }

    private IDisposable syncFinishedSub;
    private LocalBroadcastManager broadcastManger;
    private DotNetBroadcastReceiver syncFinishedReceiver;
    /// <summary>
    /// Created with the field initializer, so it exists before any attach and lives as long as the
    /// fragment; each sync completion pushes null into it.
    /// </summary>
    private Subject<object> syncFinishedSubject = new Subject<object>();

    private IObservable<IEnumerable<EventContactsManifest>> manifestsObservable;
    /// <summary>
    /// Event id of the cached contactChangesObservable; it only counts as a cache hit while that
    /// observable is non-null.
    /// </summary>
    private long contactsEventId = -1;
    private IObservable<DataChangeEvent<Contact>> contactChangesObservable;
    private Subject<DataChangeEvent<Contact>> contactChangesSubject;

    public ContactsWorkerFragment() {
      ServiceLocator.Inject(this);
    }

    /// <summary>
    /// The receiver is registered on the first attach and released in OnDestroy.
    /// </summary>
    public override void OnAttach(Context context) {
      base.OnAttach(context);

      FlagCache = new FlagIconCache(context);
      // A retained instance is attached again after a configuration change, so FlagCache is
      // rebuilt for each new context while the null check keeps a single receiver registration.
      if (syncFinishedReceiver != null)
        return;
      broadcastManger = LocalBroadcastManager.GetInstance(context);
      syncFinishedReceiver = new DotNetBroadcastReceiver();

      var filter = new IntentFilter("SyncRunnerService.CacheSyncCompletedEvent");
      broadcastManger.RegisterReceiver(syncFinishedReceiver, filter);

      // The subscription is kept so OnDestroy can dispose it together with the receiver.
      syncFinishedSub = syncFinishedReceiver.BroadcastsStream.Subscribe(OnSyncFinishedIntentReceived);
    }

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // Tell the Android framework not to destroy the fragment across configuration changes.
      // We are going to store the most important UI state in memory, not in application state
      // or the system bundles, so we can't allow the fragment to be destroyed.
      RetainInstance = true;
    }

    public override void OnDestroy() {
      base.OnDestroy();
      broadcastManger.UnregisterReceiver(syncFinishedReceiver);
      syncFinishedReceiver.Dispose();
      syncFinishedSub.Dispose();
    }

    public IObservable<object> SynchronizationsObservable {
      get { return syncFinishedSubject; }
    }

    private void OnSyncFinishedIntentReceived(Intent broadcast) {
      // Dropping the cached observables makes the next request fetch again; subscribers holding
      // the old observables keep receiving from them.
      manifestsObservable = null;
      contactChangesSubject = null;
      contactChangesObservable = null;

      syncFinishedSubject.OnNext(null);
    }

    public IObservable<IEnumerable<EventContactsManifest>> GetManifests() {
      if (manifestsObservable != null)
        return manifestsObservable;

      // The task is started once here, and every subscriber to the cached observable gets that
      // task's result on the main synchronization context.
      manifestsObservable =
          contactsProvider.GetEventContactsManifestsAsync().ToObservable().ObserveOn(Android.App.Application.SynchronizationContext);

      return manifestsObservable;
    }

    public IObservable<DataChangeEvent<Contact>> GetContactChangesObservable(long eventId) {
      // Only the same event id reuses the stream; asking for another event replaces the cached
      // one.
      if (contactsEventId == eventId && contactChangesObservable != null)
        return contactChangesObservable;

      // If the provider returns contacts A and B, this emits Addition(A) and Addition(B); if it
      // returns none, it emits a single event with a null contact and DataChangeType.None.
      var initialContacts =

        contactsProvider.GetContactsForEventAsync(eventId).ToObservable().SelectMany(contacts => contacts).Select(
               contact => new DataChangeEvent<Contact>(contact, DataChangeType.Addition)).DefaultIfEmpty(
                   new DataChangeEvent<Contact>(null, DataChangeType.None));


      var contactChanges = ContactChangeBroadcasts.GetContactChangesListener(Activity).BroadcastsStream.Select(intent =>
          ContactChangeBroadcasts.ResolveBroadcastIntent(intent, dateTimeConverter));


      // Any contact change makes the cached manifests stale, so the next GetManifests call fetches
      // them again.
      contactChanges.Subscribe((change) => manifestsObservable = null);

      var contactChangeFeed = initialContacts.Merge(contactChanges);

      contactChangesSubject = new Subject<DataChangeEvent<Contact>>();

      // Replay is connected before the feed is attached, so it records every event from the first
      // one and late subscribers receive the whole history.
      var resultStream = contactChangesSubject.Replay();
      resultStream.Connect();
      contactChangeFeed.Subscribe(contactChangesSubject);

      contactsEventId = eventId;
      contactChangesObservable = resultStream.ObserveOn(Android.App.Application.SynchronizationContext);

      return contactChangesObservable;
    }
  }
}
