/*
 * Dialog that lists the signed-in user's events with checkboxes and reports the chosen event ids
 * through FilterChanged. Create packs the starting ids, prompt and mode into fragment arguments.
 * OnCreate reads them, restores or creates a parcelable UiState and starts the events loader.
 * OnStart then fetches events, or shows a guest error for users who are not logged in.
 * OnLoadFinished builds row models whose Enabled flags the checkboxes edit directly. OK copies the
 * checked ids into UiState, enforces single mode and raises the event once; any other dismissal
 * raises it as unconfirmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using Com.Lilarcor.Cheeseknife;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Configuration;
using App = Android.Support.V7.App;

namespace NorviMex.Droid.DialogFragments
{
	public class UserEventsPickerDialog : App.AppCompatDialogFragment, Android.Support.V4.App.LoaderManager.ILoaderCallbacks
	{
		/// <summary>
		/// Create writes these keys and OnCreate reads them back.
		/// </summary>
		public const string CurrentFilterArgument = "CurrentFilterArgument";
		public const string PromptTitleArgument = "PromptTitleArgument";
		public const string PickerModeArgument = "PickerModeArgument";

		/// <summary>
		/// Multiple lets OK confirm any number of checked events, including none; Single makes OK
		/// demand exactly one.
		/// </summary>
		public enum PickerMode
		{
			Multiple,
			Single
		}

		/// <summary>
		/// OnCreateLoader and OnLoadFinished throw for any id not listed here.
		/// </summary>
		private enum Loaders
		{
			Events = 0
		}

		/// <summary>
		/// These view fields are filled by Cheeseknife in OnCreateDialog, so they are null before
		/// it runs.
		/// </summary>
		[InjectView (Resource.Id.choose_events_labels_container)]
		private View dialogContentView;

		[InjectView (Resource.Id.error_modal_container)]
		private View errorContainer;

		[InjectView (Resource.Id.progress_modal_container)]
		private View loaderContainer;

		[InjectView (Resource.Id.prompt_label)]
		private TextView filterDescriptionText;

		[InjectView (Resource.Id.events_list)]
		private RecyclerView eventsFilterList;

		[InjectView (Resource.Id.error_label)]
		private TextView errorText;

		[InjectView (Resource.Id.error_action_button)]
		private TextView errorActionText;

		/// <summary>
		/// Row model; the row checkbox writes Enabled directly, and ReloadFilterFromUI reads it
		/// back as the selection.
		/// </summary>
		private class EventViewModel
		{
			public string Name { get; set; }
			public long Id { get; set; }
			public bool Enabled { get; set; }

			public EventViewModel (string name, long id, bool enabled)
			{
				Name = name;
				Id = id;
				Enabled = enabled;
			}
		}

		/// <summary>
		/// UserConfirmedFilter is true only from the OK button. NewFilter may be null when no
		/// starting filter was given and OK never ran.
		/// </summary>
		public class FilterChangedEventArgs : EventArgs
		{
			public IEnumerable<long> NewFilter { get; private set; }
			public bool UserConfirmedFilter { get; private set; }

			public FilterChangedEventArgs (IEnumerable<long> newFilter, bool userConfirmedFilter)
			{
				NewFilter = newFilter;
				UserConfirmedFilter = userConfirmedFilter;
			}
		}

		public delegate void FilterChangedEventHandler (object source, FilterChangedEventArgs args);

		private string promptTitle;
		/// <summary>
		/// Starting ids from the arguments; they only seed UiState.UserFilter when no saved filter
		/// was restored.
		/// </summary>
		private IEnumerable<long> currentFilter;
		private PickerMode pickerMode;
		/// <summary>
		/// Working selection, saved across recreation through the parcel under the "uiState" key.
		/// </summary>
		private UiState uiState;
		private EventViewModelAdapter eventsAdapter;
		private Droid.Loaders.EventsLoader eventsLoader;
		private IAuthenticationStore authStore;

		public event FilterChangedEventHandler FilterChanged;
		/// <summary>
		/// Set after the first delivery, so OK and the dismissal it triggers report once. It stays
		/// false while no handler is attached, so a later dismissal can still report.
		/// </summary>
		private bool filterChangedRaised;

		/// <summary>
		/// A null filter stores a null array, which reads back as null and leaves every row
		/// unchecked.
		/// </summary>
		public static UserEventsPickerDialog Create (IEnumerable<long> currentFilter = null,
		                                            string promptTitle = null,
		                                            PickerMode pickerMode = PickerMode.Multiple)
		{
			var arguments = new Bundle ();
			arguments.PutLongArray (CurrentFilterArgument, currentFilter?.ToArray ());
			arguments.PutString (PromptTitleArgument, promptTitle);
			// The mode travels as its int value; when the key is missing OnCreate keeps the field
			// default, Multiple.
			arguments.PutInt (PickerModeArgument, (int)pickerMode);
			return new UserEventsPickerDialog () {
				Arguments = arguments
			};
		}

		/// <summary>
		/// Called through ServiceLocator.Inject in OnCreate; LoadEvents and the retry button both
		/// read the store.
		/// </summary>
		[Ninject.Inject]
		public void ProvideDependencies (IAuthenticationStore authStore)
		{
			if (authStore == null) {
				throw new ArgumentNullException ("authStore");
			}
			this.authStore = authStore;
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// Must run before OnStart, whose LoadEvents dereferences authStore.
			ServiceLocator.Inject (this);

			if (Arguments != null) {
				currentFilter = Arguments.GetLongArray (CurrentFilterArgument);
				promptTitle = Arguments.GetString (PromptTitleArgument);
				var pickerMode = Arguments.GetInt (PickerModeArgument, -1);
				if (pickerMode != -1) {
					this.pickerMode = (PickerMode)pickerMode;
				}
			}
			if (savedInstanceState != null) {
				// A saved UiState wins over the argument filter, so a recreated dialog keeps
				// unconfirmed ticks.
				uiState = savedInstanceState.GetParcelable ("uiState") as UiState;
			}
			if (uiState == null) {
				uiState = new UiState ();
			}
			// Also covers a restored state whose filter was null because none existed when it was
			// saved.
			if (uiState.UserFilter == null) {
				uiState.UserFilter = currentFilter;
			}

			// InitLoader reuses a loader with this id if one exists, or calls OnCreateLoader for a
			// new one.
			eventsLoader = (Droid.Loaders.EventsLoader)LoaderManager.InitLoader ((int)Loaders.Events, null, this);
		}

		public override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			// While loading or showing an error there are no rows, so the last known filter is
			// saved unchanged.
			if (eventsAdapter != null) {
				ReloadFilterFromUI ();
			}
			outState.PutParcelable ("uiState", uiState);
		}

		private void ReloadFilterFromUI ()
		{
			if (eventsAdapter == null) {
				throw new InvalidOperationException ("The events adapter is not ready");
			}
			// Deferred query: Enabled is read each time the result is enumerated, so it follows
			// checkbox changes made after this call until a new adapter replaces the rows.
			uiState.UserFilter = eventsAdapter.Events.Where (vEvent => vEvent.Enabled).Select (vEvent => vEvent.Id);
		}

		public override Dialog OnCreateDialog (Bundle savedInstanceState)
		{
			var contentView = Activity.LayoutInflater.Inflate (Resource.Layout.events_picker_prompt, null, false);
			// Binds the view fields and the ok, cancel and retry click handlers to this inflated
			// layout.
			Cheeseknife.Inject (this, contentView);

			// A null or empty title keeps the layout's own prompt text.
			if (!string.IsNullOrEmpty (promptTitle)) {
				filterDescriptionText.Text = promptTitle;
			}

			var layoutManager = new LinearLayoutManager (Activity);
			eventsFilterList.SetLayoutManager (layoutManager);

			var dialogBuilder = new App.AlertDialog.Builder (Activity);
			dialogBuilder.SetView (contentView);
			var dialog = dialogBuilder.Create ();

			return dialog;
		}

		public override void OnStart ()
		{
			base.OnStart ();
			// Runs on every start, so coming back to the dialog fetches the events again.
			LoadEvents ();
		}

		public override void OnDismiss (IDialogInterface dialog)
		{
			base.OnDismiss (dialog);
			// Reports the current UiState filter as unconfirmed; after OK the flag is already set
			// and nothing more is raised.
			RaiseFilterChanged (userConfirmed: false);
		}

		private void RaiseFilterChanged (bool userConfirmed)
		{
			if (filterChangedRaised) {
				return;
			}
			// Copying the delegate first means the null check and the call see the same handler
			// list.
			var handlers = FilterChanged;
			if (handlers == null) {
				return;
			}
			var args = new FilterChangedEventArgs (uiState.UserFilter, userConfirmed);
			handlers (this, args);
			filterChangedRaised = true;
		}

		[InjectOnClick (Resource.Id.ok_button)]
		public void OnOkButtonClicked (object source, EventArgs args)
		{
			// Throws InvalidOperationException when no rows have been loaded, since the filter is
			// read from the adapter.
			ReloadFilterFromUI ();
			if (pickerMode == PickerMode.Single) {
				string error = "";
				// Example in single mode: nothing checked gives the not-assigned message and two
				// checked the too-many message, while exactly one passes.
				if (uiState.UserFilter == null || !uiState.UserFilter.Any ()) {
					error = GetString (Resource.String.messages_value_not_assigned);
				}
				if (uiState.UserFilter.Count () > 1) {
					error = GetString (Resource.String.messages_too_many_values_selected);
				}
				if (!string.IsNullOrEmpty (error)) {
					// The dialog stays open and no event is raised, so the user can change the
					// ticks.
					Toast.MakeText (Activity, error, ToastLength.Long).Show ();
					return;
				}
			}
			// Raised before Dismiss so the confirmed report comes first and OnDismiss finds the
			// flag set.
			RaiseFilterChanged (userConfirmed: true);
			Dismiss ();
		}

		[InjectOnClick (Resource.Id.cancel_button)]
		public void OnCancelButtonClicked (object source, EventArgs args)
		{
			Dismiss ();
		}

		[InjectOnClick (Resource.Id.error_action_button)]
		public void OnTryAgainClicked (object source, EventArgs args)
		{
			// For a guest the error button closes the dialog; otherwise it retries the fetch.
			if (!authStore.UserIsLoggedIn) {
				Dismiss ();
				return;
			}
			LoadEvents ();
		}

		private void LoadEvents ()
		{
			// Guests see the guest message and its action, and no fetch is started.
			if (!authStore.UserIsLoggedIn) {
				errorText.Text = GetString (Resource.String.error_modal_guest_user_message);
				errorActionText.Text = GetString (Resource.String.error_modal_guest_user_action);
				errorActionText.Visibility = ViewStates.Visible;
				dialogContentView.Visibility = ViewStates.Gone;
				errorContainer.Visibility = ViewStates.Visible;
				loaderContainer.Visibility = ViewStates.Gone;
				return;
			}
			// Only the progress view shows until OnUserEventsLoaded switches panels.
			dialogContentView.Visibility = ViewStates.Gone;
			errorContainer.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Visible;
			// Results come back through OnLoadFinished, which passes user-event responses to
			// OnUserEventsLoaded.
			eventsLoader.FetchUserEvents ();
		}

		private void OnUserEventsLoaded (Droid.Loaders.EventsLoader.Response<IEnumerable<NorviMexEvent>> userEventsResponse)
		{
			if (userEventsResponse == null) {
				throw new ArgumentNullException ("userEventsResponse");
			}

			loaderContainer.Visibility = ViewStates.Gone;
			// A failed load shows the connection error with the action button visible for a retry.
			if (userEventsResponse.Exception != null) {
				errorText.Text = GetString (Resource.String.error_modal_server_connection_error_message);
				errorActionText.Visibility = ViewStates.Visible;
				dialogContentView.Visibility = ViewStates.Gone;
				errorContainer.Visibility = ViewStates.Visible;
				return;
			}
			var events = userEventsResponse.Response;
			// An empty list shows a message without an action button.
			if (!events.Any ()) {
				errorText.Text = GetString (Resource.String.error_modal_no_events_message);
				errorActionText.Visibility = ViewStates.Gone;
				dialogContentView.Visibility = ViewStates.Gone;
				errorContainer.Visibility = ViewStates.Visible;
				return;
			}

			var viewModels = new List<EventViewModel> ();
			foreach (var vEvent in events) {
				// A row is checked only when the filter contains its id, so a null filter leaves
				// all rows unchecked. Filter ids with no matching event drop out the next time the
				// filter is read from the rows.
				var viewModel = new EventViewModel (vEvent.Name, vEvent.Id, uiState.UserFilter?.Contains (vEvent.Id) == true);
				viewModels.Add (viewModel);
			}

			// Each load replaces the adapter; checked state comes only from UiState as built
			// above.
			eventsAdapter = new EventViewModelAdapter (Activity, viewModels);
			eventsFilterList.SetAdapter (eventsAdapter);
			dialogContentView.Visibility = ViewStates.Visible;
			errorContainer.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Only the events loader is known; it takes the host activity as its context.
		/// </summary>
		public Android.Support.V4.Content.Loader OnCreateLoader (int id, Bundle args)
		{
			var loaderId = (Loaders)id;
			if (loaderId == Loaders.Events) {
				return new Droid.Loaders.EventsLoader (Activity);
			}
			throw new NotImplementedException ("Invalid loader id: " + id);
		}

		public void OnLoadFinished (Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
		{
			if (loader == null) {
				throw new ArgumentNullException ("loader");
			}
			if (data == null) {
				throw new ArgumentNullException ("data");
			}

			// data must be a loader response whose ResponseType chooses the cast; only user-event
			// responses are handled, others throw.
			var loaderId = (Loaders)loader.Id;
			if (loaderId == Loaders.Events) {
				var response = (Droid.Loaders.EventsLoader.IReponse)data;
				if (response.ResponseType == Droid.Loaders.EventsLoader.ResponseType.UserEvents) {
					var userEventsResponse = (Droid.Loaders.EventsLoader.Response<IEnumerable<NorviMexEvent>>)data;
					OnUserEventsLoaded (userEventsResponse);
					return;
				}
				throw new NotImplementedException ("Invalid response type: " + response.ResponseType);
			}
			throw new NotImplementedException ("Invalid loader id: " + loader.Id);
		}

		/// <summary>
		/// Left empty; the rows keep copied names and ids, not the loader's objects.
		/// </summary>
		public void OnLoaderReset (Android.Support.V4.Content.Loader loader)
		{
		}

		private class EventViewModelAdapter : RecyclerView.Adapter
		{
			private IEnumerable<EventViewModel> _events;

			/// <summary>
			/// Counts by enumerating Events, which OnUserEventsLoaded builds as a List.
			/// </summary>
			public override int ItemCount {
				get { return Events.Count (); }
			}

			public IEnumerable<EventViewModel> Events { 
				get { return _events; }
				// The setter rejects null and refreshes the list; the constructor sets the field
				// directly without notifying.
				set {
					if (value == null) {
						throw new ArgumentNullException ("value");
					}
					_events = value;
					NotifyDataSetChanged ();
				} 
			}

			private LayoutInflater layoutInflater;

			public EventViewModelAdapter (Context owner, IEnumerable<EventViewModel> events)
			{
				if (owner == null) {
					throw new ArgumentNullException ("owner");
				}
				if (events == null) {
					throw new ArgumentNullException ("events");
				}

				_events = events;
				layoutInflater = LayoutInflater.From (owner);
			}

			public override void OnBindViewHolder (RecyclerView.ViewHolder holder, int position)
			{
				var viewHolder = (EventViewHolder)holder;
				// Picks the model at the same position ItemCount counted over.
				var viewModel = Events.ElementAt (position);
				viewHolder.BindToViewModel (viewModel);
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
			{
				return new EventViewHolder (layoutInflater.Inflate (Resource.Layout.events_picker_entry, parent, false));
			}
		}

		private class EventViewHolder : RecyclerView.ViewHolder
		{
			[InjectView (Resource.Id.checkbox)]
			private CheckBox eventSelectedCheckbox;

			[InjectView (Resource.Id.label)]
			private TextView eventNameText;

			/// <summary>
			/// Recycled holders are rebound, so checkbox changes go to whichever model is shown
			/// now.
			/// </summary>
			private EventViewModel boundViewModel;

			public EventViewHolder (View itemView) : base (itemView)
			{
				if (itemView == null) {
					throw new ArgumentNullException ("itemView");
				}
				Cheeseknife.Inject (this, itemView);
			}

			public void BindToViewModel (EventViewModel viewModel)
			{
				if (viewModel == null) {
					throw new ArgumentNullException ("viewModel");
				}

				boundViewModel = viewModel;
				// Setting Checked may fire OnEventSelectionChanged. Because boundViewModel is
				// assigned first, that write goes back to the same model with its own value.
				eventSelectedCheckbox.Checked = boundViewModel.Enabled;
				eventNameText.Text = boundViewModel.Name;
			}

			[InjectOnCheckedChange (Resource.Id.checkbox)]
			public void OnEventSelectionChanged (object source, CompoundButton.CheckedChangeEventArgs args)
			{
				if (boundViewModel == null) {
					throw new InvalidOperationException ("Cannot change the enabled status of a null view model");
				}

				// Writes straight into the shared model list that ReloadFilterFromUI reads.
				boundViewModel.Enabled = args.IsChecked;
			}
		}

		/// <summary>
		/// Parcelable snapshot of the selection; Android rebuilds it through the exported CREATOR
		/// field.
		/// </summary>
		private class UiState : Java.Lang.Object, IParcelable, Utility.IParcelRestorable
		{
			[Java.Interop.ExportField ("CREATOR")]
			public static IParcelableCreator GetCreator ()
			{
				return new Utility.IRestorableParcelableCreator<UiState> ();
			}

			public IEnumerable<long> UserFilter { get; set; }

			public int DescribeContents ()
			{
				return 0;
			}

			/// <summary>
			/// The read order must match WriteToParcel: a 1/0 presence flag, then the count, then
			/// the ids. A filter {5, 9} is written as 1, 2 and then the array; a 0 flag leaves
			/// UserFilter null.
			/// </summary>
			public void RestoreFromParcel (Parcel source)
			{
				var hasUserFilter = source.ReadInt () == 1;
				if (hasUserFilter) {
					var filterSize = source.ReadInt ();
					// The separately written count sizes the array that ReadLongArray fills.
					var filter = new long[filterSize];
					source.ReadLongArray (filter);
					this.UserFilter = filter;
				}
			}

			public void WriteToParcel (Parcel dest, [GeneratedEnum]ParcelableWriteFlags flags)
			{
				var hasUserFilter = UserFilter != null;
				dest.WriteInt (hasUserFilter ? 1 : 0);
				if (hasUserFilter) {
					// Count and ToArray each enumerate UserFilter, which may be the deferred query
					// over the rows.
					dest.WriteInt (UserFilter.Count ());
					dest.WriteLongArray (UserFilter.ToArray ());
				}
			}
		}
	}
}
