/*
 * Supplies the featured-events version of a shared event list. OnAttach takes the worker fragment
 * from the host activity. The fragment then exposes that worker's featured-events stream, asks the
 * worker to fetch them when a load is invoked, and passes a selected event to the host to show its
 * details. OnAttach must run before the stream or the loader is used, since both read the worker
 * field it sets.
 */
using System;
using System.Collections.Generic;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Fragments.Common;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments
{
	public class FeaturedEventsFragment : BaseEventsListFragment
	{
		IEventListFragmentHost navActivity;
		EventListsWorkerFragment workerFragment;

		protected override IObservable<IEnumerable<NorviMexEvent>> EventsObservable {
			get {
				return workerFragment.FeaturedEvents;
			}
		}

		protected override string LoadMessage {
			get {
				return GetString(Resource.String.event_list_load_message);
			}
		}

		public override void OnAttach (Android.Content.Context context)
		{
			base.OnAttach (context);

			// Any host that does not implement IEventListFragmentHost makes attach throw, so
			// navActivity is non-null once attach succeeds.
			navActivity = Activity as IEventListFragmentHost;
			if (navActivity == null) {
				throw new ArgumentException (
					string.Format ("Cannot attach to an activity that does not implement {0}",
								   nameof (IEventListFragmentHost)));
			}
			workerFragment = navActivity.WorkerFragment;
		}

		protected override ErrorUIStrings GetStringsForErrorState (ErrorStates errorState)
		{
			// Only NoEvents has strings here; any other state throws InvalidOperationException.
			if (errorState == ErrorStates.NoEvents) {
				return new ErrorUIStrings (Resource.String.featured_event_list_no_events_message,
				                           Resource.String.featured_event_list_no_events_action
				                          );
			} else {
				throw new InvalidOperationException (
					string.Format ("Unrecognized {0} constant: {1}",
					               nameof (ErrorStates),
					               errorState));
			}
		}

		protected override void HandleUnknownErrorStateAction (ErrorStates errorState)
		{
		}

		protected override void InvokeEventsLoader ()
		{
			workerFragment.FetchFeaturedEvents ();
		}

		/// <summary>
		/// Relies on navActivity having been set in OnAttach.
		/// </summary>
		protected override void OnEventSelected (object sender, NorviMexEvent selectedEvent)
		{
			navActivity.ShowEventDetails (selectedEvent);
		}

		protected override bool OnPreLoadEventsHook()
		{
			// This fragment doesn't need to do any UI modification, before beginning to load events.
			// It can proceed to provide the "EventsObservable".
			return true;
		}
	}
}
