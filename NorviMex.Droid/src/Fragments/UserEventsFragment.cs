/*
 * Lists the events the signed-in user follows, on top of BaseEventsListFragment, which provides
 * the loading, display and error hooks overridden here. The host activity must implement
 * IEventListFragmentHost and the context must implement ICallbacks. OnAttach takes the shared
 * worker fragment from the host. That worker's FetchUserEvents starts a load, and its UserEvents
 * observable delivers the results. OnCreate injects the authentication store and subscribes to
 * login, logout and follow-change events, and OnDestroy removes those subscriptions. Follow and
 * unfollow changes made elsewhere are merged into the list. Pending changes are applied when the
 * list is restored, and single changes are applied live.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Activities.Handlers;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments.Common;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments
{
	public class UserEventsFragment : BaseEventsListFragment
	{
		/// <summary>
		/// The host exposes follow changes in two ways: as a list still waiting to be shown and as
		/// an event raised for each change.
		/// </summary>
		public interface ICallbacks
		{
			IEnumerable<NorviMexEvent> UserEventChanges { get; }
			event EventHandler<NorviMexEvent> UserEventsChanged;
		}

		public const string UserEventsChangedEvent = "UserEventsChangedEvent";
		public const string UserEventChangeExtra = "UserEventChangeExtra";

		IAuthenticationStore authStore;
		IEventListFragmentHost navActivity;
		AuthEventsHandler authEventsHandler;
		ICallbacks callbacks;

		EventListsWorkerFragment workerFragment;

		protected override string LoadMessage
		{
			get { return GetString (Resource.String.LoadingEventsList); }
		}

		protected override IObservable<IEnumerable<NorviMexEvent>> EventsObservable
		{
			// workerFragment is set in OnAttach, so this property only works after the fragment is
			// attached.
			get { return workerFragment.UserEvents; }
		}

		/// <summary>
		/// Marked with Ninject's [Inject] attribute so that injection calls this method. A null
		/// store is rejected, so later code can use authStore directly.
		/// </summary>
		[Inject]
		public void ProvideDependencies (IAuthenticationStore authStore)
		{
			if (authStore == null) {
				throw new ArgumentNullException ("authStore");
			}

			this.authStore = authStore;
		}

		public override void OnAttach(Context context)
		{
			base.OnAttach (context);
			this.navActivity = Activity as IEventListFragmentHost;

			if (this.navActivity == null) {
				string message = String.Format ("Cannot attach to an activity that does not implement {0}", 
					"IEventListFragmentHost");
				throw new ArgumentException (message);
			}

			// This check uses the context argument, while the host check above uses Activity.
			this.callbacks = context as ICallbacks;

			if (this.callbacks == null) {
				throw new ArgumentException (string.Format ("Cannot attach to a context that does not implement {0}", 
					"ICallbacks"));
			}

			// The worker is taken from the host, not created here. Both EventsObservable and
			// InvokeEventsLoader therefore use whatever worker the activity holds.
			this.workerFragment = navActivity.WorkerFragment;
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// This must run before anything reads authStore, for example OnPreLoadEventsHook.
			ServiceLocator.Inject (this);
			authEventsHandler = new AuthEventsHandler (Activity);
			authEventsHandler.LoginSuccess += OnUserLoggedIn;
			authEventsHandler.LogoutSuccess += OnUserLoggedOut;
			authEventsHandler.OnCreate();
			// callbacks was assigned in OnAttach, which runs before OnCreate, so it is not null
			// here.
			callbacks.UserEventsChanged += OnUserEventsChanged;
		}

		protected override IEnumerable<NorviMexEvent> EventRestorationFilter (IEnumerable<NorviMexEvent> restoredEvents)
		{
			// Restored events can be older than changes the user has made since. The pending
			// changes are applied on top so the list is current.
			var userEventChangesPendingDisplay = callbacks.UserEventChanges;
			return MergeChangesIntoEventsList (userEventChangesPendingDisplay, restoredEvents);
		}

		IEnumerable<NorviMexEvent> MergeChangesIntoEventsList (IEnumerable<NorviMexEvent> pendingChanges, 
		                                                  IEnumerable<NorviMexEvent> targetEvents)
		{
			// ToList makes a separate list, so the restored or current sequence is never changed,
			// and RemoveAt has an indexable list to work on.
			var newEvents = targetEvents.ToList ();

			foreach (var pendingChange in pendingChanges) {
				// The search runs again for each change, because earlier additions and removals
				// move the positions. Only the first entry with a matching Id is found.
				var currentEvent = newEvents
					.Select((vEvent, index) => new { Event = vEvent, Index = index })
					.FirstOrDefault (x => x.Event.Id == pendingChange.Id);

				// For example, list [A,B] with changes [C following, A unfollowed, B following]
				// gives [A,B,C] and then [B,C]. B is already present, so it is kept as it is and
				// not replaced.
				if (pendingChange.UserIsFollowing) {
					if (currentEvent == null) {
						newEvents.Add (pendingChange);
					}
				}
				else if (currentEvent != null) { 
					newEvents.RemoveAt (currentEvent.Index);
				}
			}

			return newEvents;
		}

		public override void OnDestroy()
		{
			base.OnDestroy ();
			authEventsHandler.LoginSuccess -= OnUserLoggedIn;
			authEventsHandler.LogoutSuccess -= OnUserLoggedOut;
			authEventsHandler.OnDestroy();
			callbacks.UserEventsChanged -= OnUserEventsChanged;
		}

		protected override void OnEventSelected (object sender, NorviMexEvent selectedEvent)
		{
			navActivity.ShowEventDetails (selectedEvent);
		}

		void OnUserLoggedIn (object sender, EventArgs e)
		{
			FetchEvents ();
		}

		void OnUserLoggedOut (object sender, EventArgs e)
		{
			// errorState is set before ShowErrorView so the error view reflects the login
			// requirement.
			errorState = ErrorStates.UserMustLogin;
			ShowErrorView ();
		}

		protected override void HandleUnknownErrorStateAction (ErrorStates errorState)
		{
			// Any other error state is ignored here without action.
			switch (errorState) {
				case ErrorStates.UserMustLogin:
					authEventsHandler.ShowLoginPrompt ();
					break;

				case ErrorStates.NoEvents:
					navActivity.ShowPublicEventsList ();
					break;
			}
		}

		protected override ErrorUIStrings GetStringsForErrorState (ErrorStates errorState)
		{
			switch (errorState) {
				case ErrorStates.UserMustLogin:
					return new ErrorUIStrings (Resource.String.MyEventsLoginPromptMessage, Resource.String.LoginPromptActionButtonLabel);

				case ErrorStates.NoEvents:
					return new ErrorUIStrings (Resource.String.MyEventsNoneAvailableMessage, Resource.String.ViewEventsActionButtonLabel);

				default:
					// Only the login and no-events states have strings, so any other state throws.
					throw new InvalidOperationException (string.Format ("Unrecognized {0} constant: {1}", "ErrorStates", errorState));
			}
		}

		protected override bool OnPreLoadEventsHook ()
		{
			// With no logged-in user, this shows the login error and returns false. It returns
			// true only when a user is logged in.
			if (!authStore.UserIsLoggedIn) {
				errorState = ErrorStates.UserMustLogin;
				ShowErrorView ();
				return false;
			}

			return true;
		}

		void OnUserEventsChanged(object sender, NorviMexEvent changeEvent)
		{
			if (changeEvent == null) {
				throw new ArgumentNullException ("changeEvent");
			}

			// No list has been loaded yet, so the change is not merged into anything here.
			if (events == null) {
				return;
			}

			// The single change is wrapped in an array so the same merge rules apply to restored
			// and live updates.
			var refreshedEvents = MergeChangesIntoEventsList (new [] { changeEvent }, events);
			events = refreshedEvents;
			ShowEvents (refreshedEvents);
		}

		protected override void InvokeEventsLoader ()
		{
			// The results are not returned here. They arrive through workerFragment.UserEvents,
			// which EventsObservable exposes.
			workerFragment.FetchUserEvents ();
		}
	}
}
