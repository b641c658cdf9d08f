using System;

using Android.OS;
using Android.Support.V4.App;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments.Observables;

using Ninject;

using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Subjects;

namespace NorviMex.Droid.WorkerFragments {
  /// <summary>
  /// Retained worker fragment caching one agenda stream per event id.
  /// </summary>
  public class ScheduleWorkerFragment : Fragment {
    public ScheduleWorkerFragment() {
      ServiceLocator.Inject(this);
    }

    #region Dependencies

    private ITalksProvider contentProvider;

    private IObservable<Agenda> eventScheduleObservable;
    private long eventScheduleEventId;

    [Inject]
    public void ProvideDependencies(ITalksProvider contentProvider) {
      if (contentProvider == null)
        throw new ArgumentNullException("contentProvider");

      this.contentProvider = contentProvider;
    }

    #endregion

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // Tell the Android framework not to destroy the fragment across configuration changes.
      // We are going to store the most important UI state in memory, not in application state
      // or the system bundles, so we can't allow the fragment to be destroyed.
      RetainInstance = true;
    }

    public IObservable<Agenda> GetEventSchedule(long eventId) {
      if (eventScheduleObservable != null && eventScheduleEventId == eventId)
        return eventScheduleObservable;

      eventScheduleEventId = eventId;
      // Replay with RefCount shares a single fetch while subscribed; a failed fetch clears the field
      // so the next request for the event fetches again.
      eventScheduleObservable = contentProvider.GetAgendasAsync(eventId).ToObservable().SelectMany(agendas => agendas).
            Replay().RefCount().ObserveOn(Android.App.Application.SynchronizationContext).
            Do(_ => { }, ex => {
              if (eventScheduleEventId == eventId)
                eventScheduleObservable = null;
            });

      return eventScheduleObservable;
    }
  }
}
