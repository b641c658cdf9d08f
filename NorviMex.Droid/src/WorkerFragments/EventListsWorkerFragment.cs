/*
 * Keeps lists of events alive across configuration changes and pushes fetched results into
 * long-lived proxy observables that the UI subscribes to. The fetch methods send either the
 * provider's result or its exception into the matching proxy. Follow changes made locally are
 * stored by event id and take precedence over the follow flag carried by an event. A name lookup
 * builds a shared, replayed stream of matching events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments.Observables;
using Ninject;

using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;

namespace NorviMex.Droid.WorkerFragments {
  public class EventListsWorkerFragment : Fragment {
    private IAuthenticationStore authStore;
    private IEventsProvider eventsProvider;

    private readonly ProducerProxyObservable<IEnumerable<NorviMexEvent>> featuredEventsObservable;
    private readonly ProducerProxyObservable<IEnumerable<NorviMexEvent>> publicEventsObservable;
    private readonly ProducerProxyObservable<IEnumerable<NorviMexEvent>> userEventsObservable;


    /// <summary>
    /// Maps an event id to the follow state the user chose locally; a later change for the same id
    /// replaces the earlier one.
    /// </summary>
    private Dictionary<long, bool> eventSubscriptionOverrides;


    #region Event Subscription
    public IObservable<IEnumerable<NorviMexEvent>> FeaturedEvents {
      get { return featuredEventsObservable; }
    }

    public IObservable<IEnumerable<NorviMexEvent>> PublicEvents {
      get { return publicEventsObservable; }
    }

    public IObservable<IEnumerable<NorviMexEvent>> UserEvents {
      get { return userEventsObservable; }
    }

    private IObservable<NorviMexEvent> eventNorvimexObservable;
    private string name;


    public EventListsWorkerFragment() {
      ServiceLocator.Inject(this);

      featuredEventsObservable = new ProducerProxyObservable<IEnumerable<NorviMexEvent>>();
      publicEventsObservable = new ProducerProxyObservable<IEnumerable<NorviMexEvent>>();
      userEventsObservable = new ProducerProxyObservable<IEnumerable<NorviMexEvent>>();

      eventSubscriptionOverrides = new Dictionary<long, bool>();
    }

    [Inject]
    public void ProvideDependencies(IAuthenticationStore authStore, IEventsProvider eventsProvider) {
      if (authStore == null)
        throw new ArgumentNullException("authStore");
      if (eventsProvider == null)
        throw new ArgumentNullException("eventsProvider");

      this.authStore = authStore;
      this.eventsProvider = eventsProvider;
    }

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // Tell the Android framework not to destroy the fragment across configuration changes.
      // We are going to store the most important UI state in memory, not in application state
      // or the system bundles, so we can't allow the fragment to be destroyed.
      RetainInstance = true;
    }

    /// <summary>
    /// Errors from the provider are passed to the proxy's OnError rather than thrown, because an
    /// async void method has no caller that could observe them.
    /// </summary>
    public async void FetchFeaturedEvents() {
      try {
        var result = await eventsProvider.GetFeaturedEventsAsync();
        featuredEventsObservable.OnNext(result);
      } catch (Exception ex) {
        featuredEventsObservable.OnError(ex);
      }
    }

    public async void FetchUserEvents() {
      try {
        // The list is materialised and then sorted by end date, newest day first. For example,
        // events ending on the 12th and the 10th come out in that order, and events ending on the
        // same day keep the provider's order. The sort is deferred and runs each time the result
        // is enumerated.
        var result =
            (from item in (await eventsProvider.GetUserEventsAsync()).ToList ()
             orderby item.EndDate.Date descending
             select item);

        userEventsObservable.OnNext(result);
      } catch (Exception ex) {
        userEventsObservable.OnError(ex);
      }
    }

    public void AddEventSubscriptionChange(NorviMexEvent subscriptionChange) {
      if (subscriptionChange == null)
        throw new ArgumentNullException("subscriptionChange");

      eventSubscriptionOverrides[subscriptionChange.Id] = subscriptionChange.UserIsFollowing;
    }

    /// <summary>
    /// Throws if norvimexEvent is null, since its Id is read before any check.
    /// </summary>
    public bool GetSubscriptionStatusForEvent(NorviMexEvent norvimexEvent) {
      // The local override wins. For example, an event whose UserIsFollowing is true but which has
      // an override of false reports false.
      if (eventSubscriptionOverrides.ContainsKey(norvimexEvent.Id)) {
        return eventSubscriptionOverrides[norvimexEvent.Id];
      }
      return norvimexEvent.UserIsFollowing;
    }

    public IObservable<NorviMexEvent> GetEventName(string name) {
      // Null or empty input returns null instead of an observable, so callers must check the
      // result.
      if (String.IsNullOrEmpty(name)) {
        return null;
      }

      this.name = name;

      // Flattens the returned list into single events. Replay with RefCount shares one fetch among
      // subscribers and replays it to late ones.
      eventNorvimexObservable = eventsProvider.GetEventNameAsyinc(name).ToObservable().SelectMany<IEnumerable<NorviMexEvent>, NorviMexEvent> (x =>  x ).Replay().RefCount().ObserveOn(
          Android.App.Application.SynchronizationContext);

      // This subscription never ends of its own accord, so the shared connection and its replay
      // buffer stay alive. On error it clears the field.
      eventNorvimexObservable.Subscribe(
          norvimexEvent => { },
          error => {
            eventNorvimexObservable = null;
          });
      return eventNorvimexObservable;

    }

    #endregion
  }
}
