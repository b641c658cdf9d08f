using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;

using OrangeGangsters.Swipy;
using NorviMex.Common;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Fragments.Common;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.ObservablesExtras;
using NorviMex.Droid.Utility;
using NorviMex.Droid.WorkerFragments;
using Square.Picasso;
using System.Globalization;
using Android.Support.V7.Widget.Helper;
using NorviMex.Droid.Activities;
using Android.Graphics;
using Android.Support.V4.View;

namespace NorviMex.Droid.Fragments
{
	/// <summary>
	/// Fragment that shows the list of public events (today's, future and past ones).
	/// </summary>
	public class PublicEventsFragment : Android.Support.V4.App.Fragment
	{
		IEventListFragmentHost navActivity;

		EventsAdapter eventsAdapter;
		SwipyRefreshLayout refreshLayout;
		RecyclerView eventsList;
		View errorView;
		View loadingView;
		View rootContainer;
		TextView errorText;
		TextView errorActionText;
		View publicFilterCard;
		Android.Support.V7.Widget.SearchView searchPublicEvents;
		Boolean isActiveFilter; // Represents the state about if has been any country selected from the filter.
		View submarineContainer;
		IEnumerable<NorviMexEvent> futureEvents;
		IEnumerable<NorviMexEvent> pastEvents;

        IDisposable eventListSubscription;
        IMenuItem helpMenuItem;
		TaskCompletionSource<int> viewCreatedTCS;

		/// <summary>
		/// True once either list has arrived, even if empty; a fetch that returned nothing still
		/// counts as loaded.
		/// </summary>
		bool eventsLoaded {
			get {
				return futureEvents != null || pastEvents != null;
			}
		}

		/// <summary>
		/// Future and past events merged, with one synthetic header row per calendar month
		/// inserted. Recomputed on every read, so each call regroups and allocates a new list.
		/// </summary>
		IEnumerable<NorviMexEvent> allEvents {
			get {
				return AddMonthHeaders((futureEvents ?? Enumerable.Empty<NorviMexEvent>())
									   .Concat(pastEvents ?? Enumerable.Empty<NorviMexEvent>()));
			}
		}

		public PublicEventsFragment ()
		{
			viewCreatedTCS = new TaskCompletionSource<int>();
		}

		#region Activity Lifecycle Events
		/// <summary>
		/// Step added to the current count when asking for more events; a list of 23 future events
		/// requests 33 on the next pull.
		/// </summary>
		const int EventsWaveSize = 10;

		/// <summary>
		/// Marker stored in OrganizerName to tell header rows from real events; an event whose
		/// organizer has this exact name would render as a header.
		/// </summary>
		const string MonthHeaderRowName = "NorvimexHeaderLayout";
		EventListsWorkerFragment eventsWorkerFragment;


		/// <summary>
		/// Raises the attach event.
		/// </summary>
		/// <param name="context">Context.</param>
		public override void OnAttach (Context context)
		{
			base.OnAttach (context);

			// Casting the context rather than Activity lets the check run before Activity is set.
			navActivity = context as IEventListFragmentHost;

			if (navActivity == null) {
				throw new ArgumentException (string.Format (
					"This fragment can only be attached to a {0} implementation",
					nameof (IEventListFragmentHost)));
			}
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			HasOptionsMenu = true;
		}

		/// <summary>
		/// Raises the destroy event.
		/// </summary>
		public override void OnDestroy ()
		{
			base.OnDestroy ();

			// Cancels the wait in the async load handlers so a destroyed fragment never touches
			// its views.
			viewCreatedTCS.TrySetCanceled ();
		}

		/// <summary>
		/// Groups by month and year and puts a header row dated the first of that month before each
		/// group. Two events in March 2024 and one in May 2024 give five rows: May header, May
		/// event, March header, two March events, newest first. The adapter re-sorts ascending by
		/// date, which keeps a header ahead of its month since it carries the earliest possible
		/// date.
		/// </summary>
		public IEnumerable<NorviMexEvent> AddMonthHeaders(IEnumerable<NorviMexEvent> events)
		{
			events = events.GroupBy(x => new { x.StartDate.Month, x.StartDate.Year }, x => x)
			               .SelectMany(eventsGrouping =>
			                           {
				var monthHeaderRow = new NorviMexEvent
				{
					Name = string.Format(
		            	"{0} {1}",
						CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(eventsGrouping.Key.Month),
			            eventsGrouping.Key.Year
		            ),
					OrganizerName = MonthHeaderRowName,
					StartDate = new DateTime(eventsGrouping.Key.Year, eventsGrouping.Key.Month, 1)
				};
				// Header and events share the group's date range only through the first-of-month
				// StartDate; sorting by anything else would separate them.
				return new[] { monthHeaderRow }.Concat(eventsGrouping);
			}).OrderByDescending(x => x.StartDate.Date).ToList();

			return events;
		}

		/// <summary>
		/// Raises the create view event.
		/// </summary>
		/// <returns>The create view.</returns>
		/// <param name="inflater">Inflater.</param>
		/// <param name="container">Container.</param>
		/// <param name="savedInstanceState">Saved instance state.</param>
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate (Resource.Layout.fragment_public_events, container, false); 
		}

		/// <summary>
		/// Raises the view created event.
		/// </summary>
		/// <param name="view">View.</param>
		/// <param name="savedInstanceState">Saved instance state.</param>
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);

			// Find views content to be modified programmatically
			rootContainer = view.FindViewById (Resource.Id.public_events_fragment_root);
			refreshLayout = view.FindViewById<SwipyRefreshLayout>(Resource.Id.public_list_refresh_layout);
			eventsList = view.FindViewById<RecyclerView>(Resource.Id.public_list);
			loadingView = view.FindViewById(Resource.Id.loading_layout);
			errorView = view.FindViewById (Resource.Id.event_list_error_view);
			publicFilterCard = view.FindViewById (Resource.Id.public_filter_card);
			searchPublicEvents = view.FindViewById<Android.Support.V7.Widget.SearchView> (Resource.Id.search_public_events);
			errorText = view.FindViewById<TextView> (Resource.Id.error_view_text);
			errorActionText = view.FindViewById<TextView> (Resource.Id.error_view_action);
			submarineContainer = view.FindViewById<View> (Resource.Id.submarine_lottie_animation_container);

			searchPublicEvents.QueryTextSubmit += TextSubmit;
			searchPublicEvents.Close += (sender, e) =>
			{
				if (publicFilterCard.Visibility == ViewStates.Gone) { publicFilterCard.Visibility = ViewStates.Visible; }
				else { publicFilterCard.Visibility = ViewStates.Gone; }
			}; // Closing the searchview toggles the filter card.

			var refreshListener = new DotNetOnRefreshListener();
			// Pulling from the bottom loads more future events and pulling from the top loads more
			// past ones, matching the ascending order of the list.
			refreshListener.RefreshRequestedDown += (sender, e) => FetchMoreFutureEvents();
            refreshListener.RefreshRequestedUp += (sender, e) => FetchMorePastEvents();
			refreshLayout.SetOnRefreshListener (refreshListener);

			var layoutManager = new LinearLayoutManager (Activity, LinearLayoutManager.Vertical, false);
			eventsList.SetLayoutManager (layoutManager);

			eventsAdapter = new EventsAdapter (Activity);
			eventsList.SetAdapter (eventsAdapter);
			eventsAdapter.EventSelected += EventSelected;

			errorActionText.Click += OnErrorActionTextClicked;

			// Releases any load handler that arrived before the views were found; must run after
			// every field above is assigned.
			viewCreatedTCS.TrySetResult (0);

			ReloadEvents ();
		}

		/// <summary>
		/// Replaces the adapter with an empty one and streams matching events into it one by one.
		/// The previous search's subscription is disposed first, so its rows cannot reach the new
		/// list.
		/// </summary>
		public void TextSubmit(object s, EventArgs e)
		{
			var query = searchPublicEvents.Query;
			eventsAdapter = new EventsAdapter (Activity);
			eventsList.SetAdapter (eventsAdapter);
			eventsWorkerFragment = navActivity.WorkerFragment;
			eventListSubscription?.Dispose ();
			eventListSubscription = eventsWorkerFragment.GetEventName(query)
									   .Subscribe (OnEventListArrived,
			                               OnEventListError,
									           OnEventListLoadComplete
								   );
			loadingView.Visibility = ViewStates.Visible;

			if (publicFilterCard.Visibility == ViewStates.Gone) { publicFilterCard.Visibility = ViewStates.Visible; }
			else { publicFilterCard.Visibility = ViewStates.Gone; }

			// Each new adapter needs its own subscription; the handler on the old adapter does not
			// carry over.
			eventsAdapter.EventSelected += EventSelected;
		}

		void OnEventListArrived (NorviMexEvent eventNorvimex)
		{
			eventsAdapter.AddEvents (eventNorvimex);
		}

		void OnEventListError(Exception ex)
		{
			// Any search failure falls back to the full list rather than showing an error.
			ReloadEvents (); // Reload All events if there is any error in the Search.
		}

		void OnEventListLoadComplete()
		{
			loadingView.Visibility = ViewStates.Gone;

			// Checked only on completion, so an empty result shows the error view instead of a
			// blank list.
			if (eventsAdapter.ItemCount == 0) { // If there are no results, shows error layout and the action text ("Take me to all events!").
				errorText.Text = GetString (Resource.String.event_list_no_events_message);
				errorActionText.Text = GetString (Resource.String.event_list_no_events_action);
				errorView.Visibility = ViewStates.Visible;
				errorText.Visibility = ViewStates.Visible;
				errorActionText.Visibility = ViewStates.Visible;
				submarineContainer.Visibility = ViewStates.Visible;
			}
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.public_events_menu, menu);
		}

        public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
			case Resource.Id.search: // If pressed the search icon, appears the filter card.
				if (publicFilterCard.Visibility == ViewStates.Gone) { publicFilterCard.Visibility = ViewStates.Visible; }
				else { publicFilterCard.Visibility = ViewStates.Gone; }
				return true;
			case Resource.Id.filter: // If the pressed icon is the filter icon, and the state of "isActiveFilter" is false, it shows the popup.
				if (!isActiveFilter) {
					var alert = new AlertDialog.Builder (Activity);
					alert.SetTitle (Resource.String.title_popup_country);
					var listPublics = eventsAdapter.eventsPublics;
					// Month header rows (which a search result lacks) have no country.
					var countryNames = listPublics.Where (x => x.OrganizerName != MonthHeaderRowName).Select (x => x.CountryName).Distinct ().ToArray ();
					// e.Which indexes countryNames, so the array must not change between building
					// the dialog and the tap.
					alert.SetItems (countryNames, (sender, e) => { // When select one country, show all the events that have the same country name in the list view.
						var nameCountry = countryNames [e.Which];
						var listFilteredPublics = listPublics.Where (x => x.CountryName == nameCountry);
						// The filtered adapter keeps the header rows out, since their CountryName
						// does not match, so the filtered list has no month headings.
						eventsAdapter = new EventsAdapter (Activity, listFilteredPublics);
						eventsList.SetAdapter (eventsAdapter);
						isActiveFilter = true;
						eventsAdapter.EventSelected += EventSelected;
					});
					alert.Create ().Show ();
				} else { // If the state of "isActiveFilter" is true, reload all the events.
					isActiveFilter = false;
					ReloadEvents ();
				}
				return true;
			default:
				return base.OnOptionsItemSelected (item);
			}
		}

        void OnHelpRequested ()
        {
            var alertDialogBuilder = new AlertDialog.Builder(Activity);
            alertDialogBuilder.SetTitle(Resource.String.action_help);
            alertDialogBuilder.SetMessage(Resource.String.message_help_public_events);
            alertDialogBuilder.SetPositiveButton(Resource.String.ok, (s, e) => {
                return;
            });
            alertDialogBuilder.Show();
        }

		void OnErrorActionTextClicked (object sender, EventArgs e)
		{
			if (submarineContainer.Visibility == ViewStates.Visible) {
				submarineContainer.Visibility = ViewStates.Gone;
			}
			ReloadEvents (); // When we have any trouble, download all events again.
		}

		void ReloadEvents ()
		{
			errorView.Visibility = ViewStates.Gone;
			refreshLayout.Visibility = ViewStates.Gone;
			eventsList.Visibility = ViewStates.Gone;
			loadingView.Visibility = ViewStates.Visible;

			navActivity.FetchTodaysPublicEvents ();
		}

		void FetchMoreFutureEvents ()
		{
			// Count() enumerates the whole stored sequence; the request asks for the full total
			// again, not just the extra wave.
			var lastCount = futureEvents?.Count () ?? 0;

			lastCount += EventsWaveSize;

			navActivity.FetchFutureEvents (lastCount);  // Download more events with pull to refresh.
		}

        void FetchMorePastEvents ()
        {
            var lastPastCount = pastEvents?.Count() ?? 0;

            lastPastCount += EventsWaveSize;

            navActivity.FetchPastEvents (lastPastCount);  // Download more events with pull to refresh.
        }

		void EventSelected (object sender, NorviMexEvent selectedEvent)
		{
			navActivity.ShowEventDetails (selectedEvent);
		}
		#endregion

		async void OnTodaysPublicEventsLoaded (EventsLoader.Response<IEnumerable<NorviMexEvent>> eventsResponse)
		{
			try {
				// This fragment is, or is supposed to be, a singleton. But, for some reason, sometimes Android
				// instantiates many instances of this fragment on the same backstack. So when this code
				// runs in such a situation, fragments that are not on top can get a null reference to fragment
				// root pointer. That's why we have to wait until we're sure that "viewCreated" method ran and
				// so we have root pointers setup properly.
				await viewCreatedTCS.Task;
			} catch (TaskCanceledException) {
				// The fragment was probably destroyed, so we just return right away. Don't perform any
				// actions that alter the UI state.
				return;
			}
			// If an error ocurred while fetching events from server, show an error
			if (eventsResponse.Exception != null) {
				errorText.Text = GetString (Resource.String.event_list_load_error_message);
				errorActionText.Text = GetString (Resource.String.event_list_load_error_action);
				loadingView.Visibility = ViewStates.Gone;
				errorView.Visibility = ViewStates.Visible;
				return;
			}

			futureEvents = eventsResponse.Response;

			// An empty today list does not show an error; it chains into a future fetch, which can
			// chain into a past fetch, and only then shows the empty message.
			if (!futureEvents.Any ()) {
				// If no events at all were found for this user, trigger a request to fetch more events
				// (see "OnMoreFuturePublicEventsLoaded" method). Maybe next time, we'll find some events for this user.
				navActivity.FetchFutureEvents (EventsWaveSize);
				return;
			}

			eventsAdapter.SwapEvents (allEvents);
			ShowEvents ();

			if (helpMenuItem != null) {
				helpMenuItem.SetVisible (true);
			}
		}

		void ShowEvents ()
		{
			refreshLayout.Visibility = ViewStates.Visible;
			eventsList.Visibility = ViewStates.Visible;
			loadingView.Visibility = ViewStates.Gone;
		}

		internal void OnTodaysPublicEventsResponseArrived (
			EventsLoader.Response<IEnumerable<NorviMexEvent>> todaysPublicEventsResponse)
		{
			OnTodaysPublicEventsLoaded (todaysPublicEventsResponse);
		}

		internal void OnFuturePublicEventsResponseArrived (
	EventsLoader.Response<IEnumerable<NorviMexEvent>> futurePublicEventsResponse)
		{
			OnMoreFuturePublicEventsLoaded (futurePublicEventsResponse);
		}

        internal void OnPastPublicEventsResponseArrived (
            EventsLoader.Response<IEnumerable<NorviMexEvent>> pastPublicEventsResponse)
        {
            OnMorePastPublicEventsLoaded (pastPublicEventsResponse);
        }

		async void OnMoreFuturePublicEventsLoaded (EventsLoader.Response<IEnumerable<NorviMexEvent>> futureEventsResponse)
		{
			try {
				// This fragment is, or is supposed to be, a singleton. But, for some reason, sometimes Android
				// instantiates many instances of this fragment on the same backstack. So when this code
				// runs in such a situation, fragments that are not on top can get a null reference to fragment
				// root pointer. That's why we have to wait until we're sure that "viewCreated" method ran and
				// so we have root pointers setup properly.
				await viewCreatedTCS.Task;
			} catch (TaskCanceledException) {
				// The fragment was probably destroyed, so we just return right away. Don't perform any
				// actions that alter the UI state.
				return;
			}

			// If an error ocurred while fetching events from server, show an error
			if (futureEventsResponse.Exception != null) {
				HandleMoreEventsLoadError (futureEventsResponse.Exception);
				return;
			}

			// No events found at all. Try fetching past events instead
			if (!allEvents.Any () && !futureEventsResponse.Response.Any()) {
				navActivity.FetchPastEvents (EventsWaveSize);
				return;
			}

			refreshLayout.Refreshing = false;
			// If the response returns with 0 events or the response returns with the same events as we have
			// show a message and return
			if (!futureEventsResponse.Response.Any () ||
				futureEventsResponse.Response.Count () == futureEvents?.Count ()) {
				ShowSnackbar (
					GetString (Resource.String.message_no_new_public_events));
				return;
			}

			futureEvents = futureEventsResponse.Response;
			eventsAdapter.SwapEvents (allEvents);
			ShowEvents ();
		}

        async void OnMorePastPublicEventsLoaded (EventsLoader.Response<IEnumerable<NorviMexEvent>> pastEventsResponse)
        {
            try {
                // This fragment is, or is supposed to be, a singleton. But, for some reason, sometimes Android
                // instantiates many instances of this fragment on the same backstack. So when this code
                // runs in such a situation, fragments that are not on top can get a null reference to fragment
                // root pointer. That's why we have to wait until we're sure that "viewCreated" method ran and
                // so we have root pointers setup properly.
                await viewCreatedTCS.Task;
            } catch (TaskCanceledException) {
                // The fragment was probably destroyed, so we just return right away. Don't perform any
                // actions that alter the UI state.
                return;
            }

            // Stops the spinner before the error check, so a failed past load never leaves the
            // pull indicator running.
            refreshLayout.Refreshing = false;

            if (pastEventsResponse.Exception != null) {
                HandleMoreEventsLoadError (pastEventsResponse.Exception);
                return;
            }

            // Last step of the today, future, past chain: nothing anywhere, so show the empty
            // state rather than a snackbar.
            if (!allEvents.Any () && !pastEventsResponse.Response.Any ()) {
                errorText.Text = GetString (Resource.String.event_list_empty_past_events_message);
                errorActionText.Text = GetString (Resource.String.event_list_load_error_action);
                loadingView.Visibility = ViewStates.Gone;
                errorView.Visibility = ViewStates.Visible;
                refreshLayout.Visibility = ViewStates.Gone;
                eventsList.Visibility = ViewStates.Gone;
                return;
            }


            // If the response returns with 0 events, show a message and return
            if (!pastEventsResponse.Response.Any ()) {
                ShowSnackbar (
                    GetString (Resource.String.message_no_past_public_events));
                return;
            }
           
            pastEvents = pastEventsResponse.Response; 
            eventsAdapter.SwapEvents (allEvents);
            ShowEvents ();
        }

		void ShowSnackbar (string snackbarMessage)
		{
			// Throws on an empty message so a missing string resource shows up at once instead of
			// an empty snackbar.
			if (string.IsNullOrEmpty (snackbarMessage)) {
				throw new ArgumentNullException ("snackbarMessage");
			}
			Snackbar.Make (rootContainer, snackbarMessage, Snackbar.LengthShort)
					.Show ();
		}

		/// <summary>
		/// Shows only a snackbar and leaves the current list in place, so a failed extra wave keeps
		/// what was already shown.
		/// </summary>
		async void HandleMoreEventsLoadError (Exception error)
		{
			if (error == null) {
				throw new ArgumentNullException ("error");
			}

			try {
				// This fragment is, or is supposed to be, a singleton. But, for some reason, sometimes Android
				// instantiates many instances of this fragment on the same backstack. So when this code
				// runs in such a situation, fragments that are not on top can get a null reference to fragment
				// root pointer. That's why we have to wait until we're sure that "viewCreated" method ran and
				// so we have root pointers setup properly.
				await viewCreatedTCS.Task;
			} catch (TaskCanceledException) {
				// The fragment was probably destroyed, so we just return right away.
				return;
			}
			refreshLayout.Refreshing = false;
            
			ShowSnackbar (GetString (Resource.String.event_list_load_more_error_message));
		}

		internal class EventsAdapter : RecyclerView.Adapter
		{

			IList<NorviMexEvent> events;

			LayoutInflater layoutInflater;
			Picasso picasso;

			public IEnumerable<NorviMexEvent> eventsPublics {
				get {
					return events;
				}
			}

			public event EventHandler<NorviMexEvent> EventSelected;

			public EventsAdapter (Context owner, IEnumerable<NorviMexEvent> events = null)
			{
				if (owner == null) {
					throw new ArgumentNullException ("owner");
				}
				layoutInflater = LayoutInflater.FromContext (owner);
				picasso = Square.Picasso.Picasso.With (owner);

				if (events == null) {
					events = new NorviMexEvent[0];
				}

				this.events = events.ToList ();
			}

			/// <summary>
			/// Clears and swap events with the collection provided
			/// </summary>
			/// <param name="newEvents">The collection of events to set</param>
			public void SwapEvents (IEnumerable<NorviMexEvent> newEvents)
			{
				// Sort events
				events = newEvents.OrderBy (x => x.StartDate.Date).ToList ();

				NotifyDataSetChanged ();
			}

			public override int ItemCount {
				get {
					return events.Count;
				}
			}

			public override int GetItemViewType (int position)
			{
				// View type 0 is a month header and 1 an event row; OnBindViewHolder and
				// OnCreateViewHolder rely on these same two values.
				if (events.ElementAt (position).OrganizerName == MonthHeaderRowName) {
					return 0;
				}
				return 1;
			}

			public override void OnBindViewHolder (RecyclerView.ViewHolder holder, int position)
			{
				var currentEvent = events[position];
				switch (holder.ItemViewType) {
					case 0:
						var eventHeaderVH = ((EventHeaderViewHolder)holder);
						eventHeaderVH.HeaderTitle.Text = currentEvent.Name;
						break;

					case 1:
						var eventVH = ((EventViewHolder)holder);
						eventVH.EventTitleText.Text = currentEvent.Name;
						eventVH.EventDescriptionText.Text = currentEvent.Description;
						eventVH.EventLocationText.Text = $"{currentEvent.CityName} - {currentEvent.CountryName}";
						eventVH.EventDatesText.Text = $"{currentEvent.StartDate.ToString("D")} - {currentEvent.EndDate.ToString("D")}";

						RequestCreator creator = null;
						if (!string.IsNullOrEmpty (currentEvent.CoverImageURL)) {
							creator = picasso.Load (currentEvent.CoverImageURL);
						} else {
							// Events without a cover image show a bundled fallback drawable so
							// recycled rows never keep a previous event's picture.
							creator = picasso.Load (Resource.Drawable.vikyopspromo);
						}
						creator.Placeholder (Android.Resource.Drawable.ProgressIndeterminateHorizontal)
							   .Into (eventVH.EventCoverImageView);
						break;
				}
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
			{
				if (viewType == 0) {
					return new EventHeaderViewHolder (layoutInflater.Inflate (Resource.Layout.event_list_month_header_item, parent, false));
				} else {
					var eventRowView = layoutInflater.Inflate (Resource.Layout.event_list_event_item, parent, false);
					var viewHolder = new EventViewHolder (eventRowView);
					viewHolder.ItemClicked += ItemViewClicked;
					
					return viewHolder;
				}
			}

			/// <summary>
			/// adapterPosition comes from the view holder at click time, so it matches the current
			/// list even after inserts.
			/// </summary>
			void ItemViewClicked (object sender, int adapterPosition)
			{
				if (adapterPosition == RecyclerView.NoPosition)
					return;
				var selectedEvent = events[adapterPosition];
				EventSelected?.Invoke (this, selectedEvent);
			}

			public void ClearEvents ()
			{
				events.Clear ();
				NotifyDataSetChanged ();
			}

			public void AddEvents (NorviMexEvent newEvent)
			{
				events.Add (newEvent);
				// Appending without re-sorting keeps search results in arrival order.
				NotifyItemInserted (events.Count - 1);
			}
		}

		private class EventHeaderViewHolder : RecyclerView.ViewHolder
		{
			public TextView HeaderTitle { get; private set; }

			public EventHeaderViewHolder (View view) : base (view)
			{
				HeaderTitle = view.FindViewById<TextView> (Resource.Id.header_layout);
			}
		}

		class EventViewHolder : RecyclerView.ViewHolder
		{
			public event EventHandler<int> ItemClicked;

			public TextView EventTitleText {
				get;
				private set;
			}

			public TextView EventDescriptionText {
				get;
				private set;
			}

			public TextView EventDatesText {
				get;
				private set;
			}

			public TextView EventLocationText {
				get;
				private set;
			}

			public ImageView EventCoverImageView {
				get;
				private set;
			}

			public EventViewHolder (View itemView) : base (itemView)
			{

				EventTitleText = itemView.FindViewById<TextView> (Resource.Id.event_title);
				EventDescriptionText = itemView.FindViewById<TextView> (Resource.Id.event_description);
				EventDatesText = itemView.FindViewById<TextView> (Resource.Id.event_dates);
				EventLocationText = itemView.FindViewById<TextView> (Resource.Id.event_location);
				EventCoverImageView = itemView.FindViewById<ImageView> (Resource.Id.event_cover_pic);

				// AdapterPosition can be NO_POSITION (-1) while a layout is pending; the click
				// handler indexes the list with it as given.
				itemView.Click += (s, e) => ItemClicked?.Invoke (this, AdapterPosition);
			}

		}
	}
}
