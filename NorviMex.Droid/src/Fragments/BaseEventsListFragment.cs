using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Fragments.Common;

namespace NorviMex.Droid.Fragments
{
	/// <summary>
	/// A list of events fed by an observable: shows a load message while loading, the events when
	/// they arrive, and an error view with an action when there are none or loading failed.
	/// </summary>
	public abstract class BaseEventsListFragment : Android.Support.V4.App.Fragment
	{
		protected ErrorStates errorState;
		protected IEnumerable<NorviMexEvent> events;

		PublicEventsFragment.EventsAdapter eventsAdapter;
		RecyclerView eventsList;
		TextView loadingView;
		View errorView;
		TextView errorText;
		TextView errorActionText;
		IDisposable eventsSubscription;

		protected abstract IObservable<IEnumerable<NorviMexEvent>> EventsObservable { get; }

		protected abstract string LoadMessage { get; }

		protected abstract ErrorUIStrings GetStringsForErrorState (ErrorStates errorState);

		/// <summary>
		/// The action of an error state other than GenericError, whose action (retry) is handled here.
		/// </summary>
		protected abstract void HandleUnknownErrorStateAction (ErrorStates errorState);

		protected abstract void InvokeEventsLoader ();

		protected abstract void OnEventSelected (object sender, NorviMexEvent selectedEvent);

		/// <summary>
		/// Runs before each load; false stops it.
		/// </summary>
		protected abstract bool OnPreLoadEventsHook ();

		/// <summary>
		/// Lets a list adjust the events it kept when its view is made again.
		/// </summary>
		protected virtual IEnumerable<NorviMexEvent> EventRestorationFilter (IEnumerable<NorviMexEvent> restoredEvents)
		{
			return restoredEvents;
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate (Resource.Layout.fragment_events_list, container, false);
		}

		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			eventsList = view.FindViewById<RecyclerView> (Resource.Id.EventsList);
			loadingView = view.FindViewById<TextView> (Resource.Id.loading_layout);
			errorView = view.FindViewById (Resource.Id.event_list_error_view);
			errorText = view.FindViewById<TextView> (Resource.Id.error_view_text);
			errorActionText = view.FindViewById<TextView> (Resource.Id.error_view_action);

			eventsList.SetLayoutManager (new LinearLayoutManager (Activity));
			eventsAdapter = new PublicEventsFragment.EventsAdapter (Activity);
			eventsAdapter.EventSelected += OnEventSelected;
			eventsList.SetAdapter (eventsAdapter);
			errorActionText.Click += OnErrorActionClicked;

			// Events are restored only while they may still be loaded (not, say, after a logout).
			if (events != null && OnPreLoadEventsHook ()) {
				events = EventRestorationFilter (events);
				ShowEvents (events);
			} else {
				FetchEvents ();
			}
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			eventsSubscription?.Dispose ();
			eventsSubscription = null;
		}

		/// <summary>
		/// Subscribes anew (an error ends the previous subscription) and asks for the events.
		/// </summary>
		protected void FetchEvents ()
		{
			if (!OnPreLoadEventsHook ()) {
				return;
			}

			eventsSubscription?.Dispose ();
			eventsSubscription = EventsObservable.Subscribe (OnEventsArrived, OnEventsError);

			loadingView.Text = LoadMessage;
			loadingView.Visibility = ViewStates.Visible;
			errorView.Visibility = ViewStates.Gone;
			eventsList.Visibility = ViewStates.Gone;

			InvokeEventsLoader ();
		}

		protected void ShowEvents (IEnumerable<NorviMexEvent> shownEvents)
		{
			errorState = ErrorStates.NoError;
			eventsAdapter.SwapEvents (shownEvents);
			loadingView.Visibility = ViewStates.Gone;
			errorView.Visibility = ViewStates.Gone;
			eventsList.Visibility = ViewStates.Visible;
		}

		protected void ShowErrorView ()
		{
			var strings = errorState == ErrorStates.GenericError
				? new ErrorUIStrings (Resource.String.event_list_load_error_message, Resource.String.event_list_load_error_action)
				: GetStringsForErrorState (errorState);

			errorText.Text = GetString (strings.MessageStringResId);
			errorActionText.Text = GetString (strings.ActionStringResId);
			loadingView.Visibility = ViewStates.Gone;
			eventsList.Visibility = ViewStates.Gone;
			errorView.Visibility = ViewStates.Visible;
		}

		void OnEventsArrived (IEnumerable<NorviMexEvent> newEvents)
		{
			events = newEvents.ToList ();

			if (!events.Any ()) {
				errorState = ErrorStates.NoEvents;
				ShowErrorView ();
				return;
			}

			ShowEvents (events);
		}

		void OnEventsError (Exception error)
		{
			errorState = ErrorStates.GenericError;
			ShowErrorView ();
		}

		void OnErrorActionClicked (object sender, EventArgs e)
		{
			if (errorState == ErrorStates.GenericError) {
				FetchEvents ();
			} else {
				HandleUnknownErrorStateAction (errorState);
			}
		}
	}
}
