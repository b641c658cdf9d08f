/*
 * Loads the talk overview for one schedule entry and keeps the resulting observable in a fragment
 * that is retained across configuration changes. While a stream is cached, repeated calls with the
 * same event and schedule ids return that same stream instead of starting another load. An error
 * clears the cache so that the next call loads again.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;

using Android.App;
using Android.OS;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments.Observables;

namespace NorviMex.Droid.WorkerFragments
{
	/* This worker fragment is used to separate the schedule load task from the schedules fragment */
	public class ScheduleDetailWorkerFragment : Android.Support.V4.App.Fragment
	{
		public ScheduleDetailWorkerFragment()
		{
			ServiceLocator.Inject(this);
		}

		[Ninject.Inject]
		public void ProvideDependencies(ITalksProvider contentProvider)
		{
			if(contentProvider == null)
			{
				throw new ArgumentNullException("contentProvider");
			}

			this.contentProvider = contentProvider;
		}

		private ITalksProvider contentProvider;
		private IObservable<TalkOverview> eventScheduleDetailObservable;
		private long eventScheduleDetailEventId;
		private long eventScheduleId;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Keeping the instance means the cached observable and the ids survive when the
			// activity is recreated.
			RetainInstance = true;
		}

		public IObservable<TalkOverview> GetScheduleDetail(long eventId, long scheduleId)
		{
			// A stream is reused only when both ids match the last request and no error has
			// cleared it. For example, calling with (5, 7) after (5, 8) starts a new load.
			if (eventScheduleDetailObservable != null && eventScheduleDetailEventId == eventId && eventScheduleId == scheduleId)
			{
				return eventScheduleDetailObservable;
			}

			eventScheduleDetailEventId = eventId;
			eventScheduleId = scheduleId;

			// The task's result is flattened into single TalkOverview items. Replay with RefCount
			// shares one load among all subscribers and replays items already received to
			// subscribers that join while the shared subscription is active. Items are delivered
			// on the application's main synchronization context.
			eventScheduleDetailObservable = contentProvider.GetTalkOverviewForAgendaAsync(eventId, scheduleId).ToObservable()
																											  .SelectMany(x => x)
																											  .Replay()
																											  .RefCount()
																											  .ObserveOn(Application.SynchronizationContext);

			// This subscription is never disposed, so it keeps the shared load connected and the
			// replayed items cached. Its error handler clears the field so that a failed load is
			// not returned again.
			eventScheduleDetailObservable.Subscribe(talk => { },
													error =>
													{
														eventScheduleDetailObservable = null;
													});

			return eventScheduleDetailObservable;
		}
	}
}
