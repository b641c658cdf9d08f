/*
 * Shows one event's details. OnCreate reads a required event id and an optional parceled event
 * from the arguments, then starts an EventsLoader. Each OnStart reloads through that loader and
 * shows the loader panel until OnLoadFinished sends the response to OnEventWithTalksLoaded or
 * OnEventSubscriptionFinished. The loaded view model decides which action buttons are visible,
 * feeds a new EventAdapter and sets the follow label. Login-gated actions wait on
 * viewModelReadyTCS for that reload. A subscription change by the user goes out through the same
 * loader, and its result is broadcast locally and written back into the parceled argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.Content.Res;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Com.Lilarcor.Cheeseknife;
using Clans.Fab;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataAccess;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Instrumentation;
using NorviMex.Common.Utility;
using NorviMex.Droid.Activities;
using NorviMex.Droid.Activities.Contents;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Loaders;
using NorviMex.Droid.TutorialControllers;
using NorviMex.Droid.Utility;
using Ninject;
using Square.Picasso;
using NorviMex.Droid.ViewModels;
using AndroidUri = Android.Net.Uri;
using Java.Lang;
using UK.CO.Norrarix.Materialtaptargetprompt;

namespace NorviMex.Droid.Fragments
{
    /// <summary>
    /// Implements the loader callbacks so that LoaderManager creates the EventsLoader through
    /// OnCreateLoader and delivers every one of its results to OnLoadFinished on this fragment.
    /// </summary>
    public class EventDetailsFragment : Fragment, LoaderManager.ILoaderCallbacks
    {
        /// <summary>
        /// Navigation the host activity must provide. OnAttach rejects any context that does not
        /// implement it, so navActivity is never null after attach.
        /// </summary>
        public interface INavCallbacks
        {
            void DisplaySchedule();
            void DisplayMap(double latitude, double longitude, string locationName);
            void ShowEventNotifications(long eventId);
            void ShowTalkDetails(TalkOverview selectedTalk);
            void ShowQuestionDetails(Question selectedQuestion, bool userIsSuscribe);
            void ShowSurveyQuestionDetails(NorviMex.Common.Utility.Models.QuestionList selectedQuestion, bool userIsSuscribed);
        }

        /// <summary>
        /// Argument key for the event id. The same key is reused as the intent extra name when the
        /// exhibitors screen is started.
        /// </summary>
        public const string EventIdArgument = "EventIdArgument";
        /// <summary>
        /// Optional argument key. When it is present, the event is already known and only its talks
        /// are fetched; UpdateUIWithNewSubStatus also rewrites this argument after a user change.
        /// </summary>
        public const string ParceledEventArgument = "ParceledEventArgument";

        /// <summary>
        /// -1 means no id was given. OnCreate throws if it is still -1 after reading the arguments,
        /// so an explicit id of -1 is rejected as well.
        /// </summary>
        private long selectedEventId = -1;

        private INavCallbacks navActivity;
        private IDateTimeZoneConverter dateTimeConverter;
        private IInstrumentationSink instrumentation;
        private IAuthenticationStore authStore;
        private Picasso picasso;

        /// <summary>
        /// Obtained from InitLoader in OnCreate. Every fetch and subscription request goes through
        /// it, and the results come back asynchronously in OnLoadFinished.
        /// </summary>
        private EventsLoader eventsLoader;

        /// <summary>
        /// Fields with InjectView are filled by Cheeseknife.Inject in OnViewCreated and stay null
        /// before that call.
        /// </summary>
        [InjectView(Resource.Id.loadingMessageLabel)]
        private TextView loadingMessageLabel;
        [InjectView(Resource.Id.eventInfoActionMenu)]
        private FloatingActionMenu eventInfoActionMenu;
        [InjectView(Resource.Id.subscriptionToggleButton)]
        private Clans.Fab.FloatingActionButton subscriptionToggleButton;
        [InjectView(Resource.Id.exhibitorsFABButton)]
        private Clans.Fab.FloatingActionButton exhibitorsFABButton;
        [InjectView(Resource.Id.eventGalleryButton)]
        private Clans.Fab.FloatingActionButton eventGalleryButton;
        [InjectView(Resource.Id.eventVideosButton)]
        private Clans.Fab.FloatingActionButton eventVideosButton;
        [InjectView(Resource.Id.eventNewsButton)]
        private Clans.Fab.FloatingActionButton eventNewsButton;

        /// <summary>
        /// Covers the content while a subscribe or unsubscribe request is in flight;
        /// OnEventSubscriptionFinished hides it again.
        /// </summary>
        [InjectView(Resource.Id.followEventChangeOverlay)]
        View followEventChangeOverlay;

        /// <summary>
        /// These views are found by id in OnViewCreated, so none of them may be used before the
        /// view exists.
        /// </summary>
        private View eventDetailsContainer;
        private RecyclerView eventDetailsList;
        private View errorContainer;
        private View loaderContainer;
        private View rootContainer;
        private BottomNavigationView bottomNavigationView;

        private TextView errorText;
        private TextView errorActionText;

        /// <summary>
        /// Gives other code access to the injected action menu; it is null until OnViewCreated has
        /// run.
        /// </summary>
        public FloatingActionMenu FABMenu
        {
            get { return eventInfoActionMenu; }
        }

        /// <summary>
        /// Set by OnFollowEventToggleViewCreated when the adapter creates the event header row; it
        /// stays null until the first load has produced that row.
        /// </summary>
        public View FollowEventToggleView { get; private set; }

        private EventAdapter eventAdapter;
        /// <summary>
        /// Null until the first successful load. Every handler that reads viewModel.Event assumes
        /// OnEventWithTalksLoaded has already run.
        /// </summary>
        private EventWithTalks viewModel;
        /// <summary>
        /// Read once in OnCreate. When it is set, ReloadEvent asks the loader only for this event's
        /// talks instead of fetching the whole event by id.
        /// </summary>
        private ParcelableNorviMexEvent parceledEvent;
        private IMenuItem infoMenuItem;

        /// <summary>
        /// Called through ServiceLocator.Inject in OnCreate. Each dependency is required, and a
        /// null one throws before any field is assigned.
        /// </summary>
        [Inject]
        public void ProvideDependencies(
            IDateTimeZoneConverter dateTimeConverter,
            IAuthenticationStore authStore,
            IInstrumentationSink instrumentation,
            Picasso picasso)
        {
            if (dateTimeConverter == null)
                throw new ArgumentNullException("dateTimeConverter");
            if (authStore == null)
                throw new ArgumentNullException("authStore");
            if (instrumentation == null)
                throw new ArgumentNullException("instrumentation");
            if (picasso == null)
                throw new ArgumentNullException("picasso");

            this.dateTimeConverter = dateTimeConverter;
            this.authStore = authStore;
            this.instrumentation = instrumentation;
            this.picasso = picasso;
        }

        /// <summary>
        /// Keeps the attaching context as the navigation target. Attaching to a context without
        /// INavCallbacks throws at once rather than failing later at a navigation call.
        /// </summary>
        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            navActivity = context as INavCallbacks;

            if (navActivity == null)
            {
                throw new ArgumentException(
                    string.Format("This fragment can only be attached to a {0} implementation", typeof(INavCallbacks).Name)
                    );
            }
        }

        /// <summary>
        /// The order matters here: dependencies are injected first because instrumentation is used
        /// below, and the ready TCS exists before the loader can report its first event load.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ServiceLocator.Inject(this);

            if (this.Arguments != null)
            {
                // GetLong falls back to -1 when the key is absent, and the check below turns that
                // into an ArgumentException.
                selectedEventId = this.Arguments.GetLong(EventIdArgument, -1);

                if (this.Arguments.ContainsKey(ParceledEventArgument))
                {
                    parceledEvent = this.Arguments.GetParcelable(ParceledEventArgument) as ParcelableNorviMexEvent;
                }
            }

            if (selectedEventId == -1)
            {
                throw new ArgumentException(
                    string.Format("Missing argument: {0}", EventIdArgument)
                );
            }

            instrumentation.Screen(ScreenName.EventDetails);

            // One TCS per load cycle. OnEventWithTalksLoaded completes it, OnDestroy cancels it,
            // and ReloadEvent swaps in a fresh one once it has completed.
            viewModelReadyTCS = new TaskCompletionSource<int>();

            // The enum value is the loader id; OnCreateLoader and OnLoadFinished cast the id back
            // to Loaders to recognise it.
            const int LoadersCallbackId = (int)Loaders.Events;

            // InitLoader returns the existing loader with this id if there is one, otherwise it
            // asks OnCreateLoader for a new one. The cast relies on OnCreateLoader returning an
            // EventsLoader.
            eventsLoader = (EventsLoader)LoaderManager.InitLoader(LoadersCallbackId, null, this);

            HasOptionsMenu = true;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // TrySetCanceled does nothing if the task already finished. Otherwise
            // OnEventSubscriptionFinished, which awaits the task directly, receives
            // TaskCanceledException and returns.
            viewModelReadyTCS.TrySetCanceled();
        }

        public override void OnResume()
        {
            base.OnResume();
            // Sets the generic title on every resume. OnEventWithTalksLoaded replaces it with the
            // event name once data arrives.
            Activity.Title = GetString(Resource.String.event_details_activity_title);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            return inflater.Inflate(Resource.Layout.event_detail, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Binds the InjectView fields and the InjectOnClick handlers of this fragment to the
            // inflated view; this must run before any of those fields is touched.
            Cheeseknife.Inject(this, view);

            eventDetailsContainer = view.FindViewById(Resource.Id.eventDetailsContainerView);

            eventDetailsList = view.FindViewById<RecyclerView>(Resource.Id.eventDetailsList);

            bottomNavigationView = view.FindViewById<BottomNavigationView>(Resource.Id.bottomNavigationView);
            BottomNavigationViewHelper.DisableShiftMode(bottomNavigationView);
            TintNavigationItem.Tint(bottomNavigationView, 2);
            // Item selections go to OnclickNavigationBottom, which maps the item ids to the same
            // actions the floating menu offers.
            bottomNavigationView.NavigationItemSelected += OnclickNavigationBottom;

            errorContainer = view.FindViewById(Resource.Id.errorContainerView);
            loaderContainer = view.FindViewById(Resource.Id.loaderContainerView);
            rootContainer = view.FindViewById(Resource.Id.rootViewContainer);

            errorText = view.FindViewById<TextView>(Resource.Id.errorText);
            errorActionText = view.FindViewById<TextView>(Resource.Id.errorActionText);
            // Tapping the error action retries the load from scratch through ReloadEvent.
            errorActionText.Click += OnErrorActionTextClicked;

            var layoutManager = new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false);
            eventDetailsList.SetLayoutManager(layoutManager);

            var fabDrawable = ResourcesCompat.GetDrawable(Resources, Resource.Drawable.ic_action_event_details, null);
            eventInfoActionMenu.MenuIconView.SetImageDrawable(fabDrawable);
            // Lets a tap outside the expanded menu close it.
            eventInfoActionMenu.SetClosedOnTouchOutside(true);
        }

        /// <summary>
        /// Dispatches bottom navigation selections; ids not listed here do nothing. The exhibitors
        /// branch uses the same login, reload and subscription checks as OnExhibitorsButtonClicked
        /// and, after a successful login, hands off to that method.
        /// </summary>
        async void OnclickNavigationBottom(object source, EventArgs args)
        {
            // The handler is attached only to NavigationItemSelected, so args is always that
            // event's argument type.
            var itemID = ((BottomNavigationView.NavigationItemSelectedEventArgs)args).Item.ItemId;

            switch (itemID)
            {
                case Resource.Id.eventScheduleButton:
                    ShowSchedule();
                    break;

                case Resource.Id.eventAddContactToEventButton:
                    AddContactToEvent();
                    break;

                case Resource.Id.action_picto_event_media:
                    ShowMedia();
                    break;

                case Resource.Id.exhibitorsFABButton:
                    if (!authStore.UserIsLoggedIn)
                    {
                        // The dialog resolves true only when the user went through login; on false
                        // nothing further happens.
                        var result = await CommonDialogs.ShowLoginRequiredDialog(Activity);

                        if (result)
                        {
                            // Resolves when the TCS completes or is cancelled, so execution
                            // continues here even if the fragment was destroyed meanwhile.
                            await Task.WhenAny(viewModelReadyTCS.Task);
                            // Activity is null once the fragment has been detached while waiting,
                            // and then there is nothing left to show.
                            if (Activity == null)
                            {
                                return;
                            }

                            if (Activity.IsDestroyed)
                            {
                                Toast.MakeText(Activity, Resource.String.fragment_events_unknown_error_message, ToastLength.Long).Show();
                                return;
                            }

                            // Re-enters through the exhibitors click handler, which checks the
                            // login state again; if the user is still logged out, the dialog
                            // appears again.
                            OnExhibitorsButtonClicked(source, args);
                        }

                        return;
                    }

                    // Only subscribed users may open the exhibitors list; everyone else gets a
                    // Snackbar instead.
                    if (!viewModel.Event.UserIsSubscribed)
                    {
                        Snackbar.Make(rootContainer, Resource.String.event_details_must_be_subscribed_for_action, Snackbar.LengthLong).Show();
                    }
                    else
                    {
                        var exhibitorsIntent = new Intent(Activity, typeof(EventExhibitorsActivity));
                        exhibitorsIntent.PutExtra(EventIdArgument, selectedEventId);
                        StartActivity(exhibitorsIntent);

                        eventInfoActionMenu.Close(true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Refreshes the follow label and animation from viewModel. When changedByUser is true, it
        /// also tells other screens and stores the new state in the arguments. It requires a loaded
        /// view model and an adapter; OnEventWithTalksLoaded creates the adapter before its first
        /// call.
        /// </summary>
        private void UpdateUIWithNewSubStatus(bool changedByUser, bool? previousSubValue)
        {
            if (viewModel == null)
                throw new InvalidOperationException("Cannot update the subscription button from a null event");

            if (viewModel.Event.UserIsSubscribed)
            {
                subscriptionToggleButton.LabelText = GetString(Resource.String.event_details_unfollow_label);
            }
            else
            {
                subscriptionToggleButton.LabelText = GetString(Resource.String.event_details_follow_label);
            }

            // previousSubValue is null on the first display. The header row plays the follow
            // animation only when it changes from false to true.
            eventAdapter.UpdateSubscriptionDisplay(previousSubValue);

            // The initial display after a load is not a user change, so no broadcast is sent and
            // the arguments are left untouched.
            if (!changedByUser)
                return;

            // Notify the events activity of the change
            var eventsChangedIntent = new Intent("UserEventsChangedEvent");
            // The broadcast carries the whole updated event as a parcelable under
            // "UserEventChangeExtra".
            eventsChangedIntent.PutExtra("UserEventChangeExtra", new ParcelableNorviMexEvent(viewModel.Event));
            LocalBroadcastManager.GetInstance(Activity).SendBroadcast(eventsChangedIntent);

            // Only a fragment started with a parceled event has an argument copy to keep in step.
            if (!Arguments.ContainsKey(ParceledEventArgument))
                return;

            // Unpacks the original argument, copies UserIsFollowing from the current view model,
            // repacks it and writes it back. A fragment rebuilt from these arguments then starts
            // from the changed follow state.
            var parceledArgument = (ParcelableNorviMexEvent)Arguments.GetParcelable(ParceledEventArgument);
            var pristineEvent = parceledArgument.Unpack();
            pristineEvent.UserIsFollowing = viewModel.Event.UserIsFollowing;
            parceledArgument = new ParcelableNorviMexEvent(pristineEvent);

            Arguments.PutParcelable(ParceledEventArgument, parceledArgument);
        }

        /// <summary>
        /// Opens the news screen for this event; OnEventWithTalksLoaded shows this button only when
        /// the event has news.
        /// </summary>
        [InjectOnClick(Resource.Id.eventNewsButton)]
        public void OnEventNewsButtonClicked(object source, EventArgs args)
        {
            var newsIntent = EventNewsActivity.NewIntent(Activity, selectedEventId);
            StartActivity(newsIntent);

            eventInfoActionMenu.Close(true);
        }

        /// <summary>
        /// Opens the gallery; the button is visible only when the loaded event has a gallery.
        /// </summary>
        [InjectOnClick(Resource.Id.eventGalleryButton)]
        public void OnEventGalleryButtonClicked(object source, EventArgs args)
        {
            var galleryIntent = EventGalleryActivity.NewIntent(Activity, selectedEventId);
            StartActivity(galleryIntent);

            eventInfoActionMenu.Close(true);
        }

        /// <summary>
        /// Opens the streaming videos screen; the button is visible only when the event has videos.
        /// </summary>
        [InjectOnClick(Resource.Id.eventVideosButton)]
        public void OnEventVideosButtonClicked(object source, EventArgs args)
        {
            var videosIntent = EventVideosActivity.NewIntent(Activity, selectedEventId);
            StartActivity(videosIntent);

            eventInfoActionMenu.Close(true);
        }

        /// <summary>
        /// Despite its name, this handler shows the schedule through the host and then closes the
        /// menu with an animation.
        /// </summary>
        [InjectOnClick(Resource.Id.eventScheduleButton)]
        void OnViewLocationButton(object source, EventArgs args)
        {
            ShowSchedule();

            eventInfoActionMenu.Close(true);
        }

        /// <summary>
        /// Closes the menu straight away while the subscription request keeps running behind the
        /// overlay.
        /// </summary>
        [InjectOnClick(Resource.Id.subscriptionToggleButton)]
        void OnSubscriptionToggleButtonClicked(object source, EventArgs args)
        {
            ToggleEventSubscription();

            eventInfoActionMenu.Close(true);
        }

        [InjectOnClick(Resource.Id.eventAddContactToEventButton)]
        void OnAddContactToEventButtonClicked(object source, EventArgs args)
        {
            AddContactToEvent();

            eventInfoActionMenu.Close(true);
        }

        [InjectOnClick(Resource.Id.eventViewNotificationsButton)]
        void OnViewNotificationsButtonClicked(object source, EventArgs args)
        {
            ShowEventNotifications();

            eventInfoActionMenu.Close(true);
        }

        /// <summary>
        /// Opens the exhibitors screen for subscribed users. A logged-out user first sees the login
        /// dialog, and after a successful login this handler waits for the reload and then calls
        /// itself again.
        /// </summary>
        [InjectOnClick(Resource.Id.exhibitorsFABButton)]
        async void OnExhibitorsButtonClicked(object source, EventArgs args)
        {
            if (!authStore.UserIsLoggedIn)
            {
                var result = await CommonDialogs.ShowLoginRequiredDialog(Activity);

                if (result)
                {
                    // The event loaded again when the login screen closed holds the user's follow state.
                    await Task.WhenAny(viewModelReadyTCS.Task);
                    if (Activity == null)
                    {
                        return;
                    }

                    if (Activity.IsDestroyed)
                    {
                        Toast.MakeText(Activity, Resource.String.fragment_events_unknown_error_message, ToastLength.Long).Show();
                        return;
                    }

                    // Calls itself again, now with the reloaded subscription state; it shows the
                    // dialog once more if the login did not take effect.
                    OnExhibitorsButtonClicked(source, args);
                }

                return;
            }

            // Reading viewModel here assumes an event has loaded; the button is only shown after a
            // successful load.
            if (!viewModel.Event.UserIsSubscribed)
            {
                Snackbar.Make(rootContainer, Resource.String.event_details_must_be_subscribed_for_action, Snackbar.LengthLong).Show();
            }
            else
            {
                var exhibitorsIntent = new Intent(Activity, typeof(EventExhibitorsActivity));
                exhibitorsIntent.PutExtra(EventIdArgument, selectedEventId);
                StartActivity(exhibitorsIntent);

                eventInfoActionMenu.Close(true);
            }
        }

        /// <summary>
        /// Retry from the error panel reuses the full reload path, including swapping the TCS.
        /// </summary>
        private void OnErrorActionTextClicked(object sender, EventArgs e)
        {
            ReloadEvent();
        }

        /// <summary>
        /// Reloads on every start, so coming back from login, contacts or any other screen brings
        /// in fresh subscription state.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            ReloadEvent();
        }

        /// <summary>
        /// Hides the content and error panels and shows the loader, then asks the loader for data.
        /// The result comes back later through OnLoadFinished, and until then viewModel keeps its
        /// previous value.
        /// </summary>
        private void ReloadEvent()
        {
            eventDetailsContainer.Visibility = ViewStates.Gone;

            errorContainer.Visibility = ViewStates.Gone;

            loaderContainer.Visibility = ViewStates.Visible;
            // Black text here, because ToggleEventSubscription shows the same loader panel with
            // white text over the dark overlay.
            loadingMessageLabel.SetTextColor(ContextCompat.GetColorStateList(Activity, Android.Resource.Color.Black));
            // A later load (after a login) is awaited afresh by the handlers that retry after the login.
            if (viewModelReadyTCS.Task.IsCompleted)
                viewModelReadyTCS = new TaskCompletionSource<int>();

            // A parceled event avoids refetching the event itself; only its talks are requested
            // for it.
            if (parceledEvent == null)
            {
                eventsLoader.FetchEventWithTalks(selectedEventId);
            }
            else
            {
                eventsLoader.FetchEventTalks(parceledEvent.Unpack());
            }
        }

        /// <summary>
        /// Placed in Description of synthetic header items. EventAdapter compares a survey's
        /// Description with this value to tell a date header from a real survey.
        /// </summary>
        private const string DateHeaderRowName = "NorvimexHeaderLayout";

        /// <summary>
        /// Groups talks by calendar day and puts a synthetic header before each group, then sorts
        /// by StartDate. For example, 3 Mar 10:00, 3 Mar 09:00 and 4 Mar 08:00 become header 3 Mar
        /// 00:00, 09:00, 10:00, header 4 Mar 00:00, 08:00. Empty input gives an empty list.
        /// </summary>
        public IEnumerable<TalkOverview> OrderTalksByDate(IEnumerable<TalkOverview> talks)
        {
            // Drops the time of day, so every item of one day shares the same group key and the
            // header gets midnight as its StartDate.
            Func<DateTime, DateTime> extractDay = (date) =>
                new DateTime(date.Year, date.Month, date.Day);

            // OrderBy is a stable sort. A talk that starts exactly at midnight ties with its
            // header, and because the header comes first in each group, the header still stays in
            // front.
            talks = talks.GroupBy(x => extractDay(x.StartDate), x => x)
                          .SelectMany(talkGrouping =>
                          // Add a fake talk overview to act as a display header view
                          new[] { new TalkOverview() { Title = talkGrouping.Key.ToString("D"), StartDate = talkGrouping.Key, Description = DateHeaderRowName } }
                                           .Concat(talkGrouping))
                          .OrderBy(x => x.StartDate).ToList();
            return talks;
        }

        /// <summary>
        /// Same grouping as OrderTalksByDate, applied to surveys. The result is the shape
        /// EventAdapter reads, with a marker item leading each day.
        /// </summary>
        public IEnumerable<SatisfactionSurveyOverview> OrderSurveysByDate(IEnumerable<SatisfactionSurveyOverview> surveys)
        {
            Func<DateTime, DateTime> extractDay = (date) =>
                new DateTime(date.Year, date.Month, date.Day);

            surveys = surveys.GroupBy(x => extractDay(x.StartDate), x => x)
                          .SelectMany(surveyGrouping =>
                          // Add a fake talk overview to act as a display header view
                          new[] { new SatisfactionSurveyOverview() { Title = surveyGrouping.Key.ToString("D"), StartDate = surveyGrouping.Key, Description = DateHeaderRowName } }
                                           .Concat(surveyGrouping))
                          .OrderBy(x => x.StartDate).ToList();
            return surveys;
        }

        /// <summary>
        /// Handles an event load. On error it shows the error panel and leaves the TCS pending, so
        /// waiters keep waiting for a later successful load or for OnDestroy. On success it fills
        /// the screen and starts the tutorial after layout.
        /// </summary>
        private void OnEventWithTalksLoaded(EventsLoader.Response<EventWithTalks> eventWithTalksResponse)
        {
            loaderContainer.Visibility = ViewStates.Gone;

            if (eventWithTalksResponse.Exception != null)
            {
                errorText.Text = GetString(Resource.String.fragment_event_details_error_message);
                errorActionText.Text = GetString(Resource.String.fragment_event_details_error_action);

                errorContainer.Visibility = ViewStates.Visible;
                return;
            }

            this.viewModel = eventWithTalksResponse.Response;
            // Releases the handlers waiting on a login reload. If they were already released,
            // TrySetResult does nothing.
            viewModelReadyTCS.TrySetResult(0);

            // The four action buttons follow the event's feature flags, and each flag either shows
            // or hides its button, so a reload can change them in both directions.
            if (viewModel.Event.HasExhibitors)
            {
                exhibitorsFABButton.Visibility = ViewStates.Visible;
            }
            else
            {
                exhibitorsFABButton.Visibility = ViewStates.Gone;
            }

            if (viewModel.Event.HasGallery)
            {
                eventGalleryButton.Visibility = ViewStates.Visible;
            }
            else
            {
                eventGalleryButton.Visibility = ViewStates.Gone;
            }

            if (viewModel.Event.HasNews)
            {
                eventNewsButton.Visibility = ViewStates.Visible;
            }
            else
            {
                eventNewsButton.Visibility = ViewStates.Gone;
            }

            if (viewModel.Event.HasStreamingVideos)
            {
                eventVideosButton.Visibility = ViewStates.Visible;
            }
            else
            {
                eventVideosButton.Visibility = ViewStates.Gone;
            }

            // Rebuilds the view model from only the event and its surveys, then copies Banner
            // across explicitly, because the header row's Bind reads Banner for the sponsor area.
            var updatedViewModel = new EventWithTalks(viewModel.Event, viewModel.Surveys);
            updatedViewModel.Event.Banner = viewModel.Event.Banner;
            viewModel = updatedViewModel;
            // A new adapter is built on every load, so the handlers below are attached to that
            // instance only and the list switches to it.
            eventAdapter = new EventAdapter(Activity, viewModel, picasso);
            eventAdapter.SurveySelected += OnSurveyQuestionSelected;
            eventAdapter.EventSubscriptionToggleRequested += OnEventSubscriptionToggleRequested;
            eventAdapter.FollowEventToggleViewCreated += OnFollowEventToggleViewCreated;
            eventAdapter.LocationDisplay += OnShowEventMap;
            eventDetailsList.SetAdapter(eventAdapter);

            Activity.Title = viewModel.Event.Name;
            // false and null mark the initial display: no broadcast is sent and no follow
            // animation plays.
            UpdateUIWithNewSubStatus(false, null);
            eventDetailsContainer.Visibility = ViewStates.Visible;

            // One-shot listener. It removes itself on the first global layout and then starts the
            // tutorial, once the action menu has been measured and can be targeted.
            EventHandler layoutDoneListener = null;
            layoutDoneListener = (e, q) =>
            {
                eventInfoActionMenu.ViewTreeObserver.GlobalLayout -= layoutDoneListener;
                new EventDetailsTutorialController(this).OnEventInfoShown();
            };

            eventInfoActionMenu.ViewTreeObserver.GlobalLayout += layoutDoneListener;
        }

        /// <summary>
        /// Keeps the header's follow button so that code outside this class can reach it through
        /// FollowEventToggleView.
        /// </summary>
        private void OnFollowEventToggleViewCreated(object sender, View e)
        {
            FollowEventToggleView = e;
        }

        /// <summary>
        /// The map receives the event coordinates with the event address as its location name, and
        /// the map screen view is then recorded.
        /// </summary>
        private void OnShowEventMap(object sender, EventArgs args)
        {
            this.navActivity.DisplayMap(viewModel.Event.Latitude, viewModel.Event.Longitude, viewModel.Event.Address);
            instrumentation.Screen(ScreenName.EventLocationMap);
        }

        private void ShowSchedule()
        {
            navActivity.DisplaySchedule();
        }

        private void ShowEventNotifications()
        {
            navActivity.ShowEventNotifications(selectedEventId);
        }

        /// <summary>
        /// Starts a subscribe or unsubscribe request, whichever is the opposite of the current
        /// state. A logged-out user gets the login dialog, and after a successful login this method
        /// calls itself again at once, without waiting for the reload. The result arrives in
        /// OnEventSubscriptionFinished.
        /// </summary>
        private async void ToggleEventSubscription()
        {
            if (!authStore.UserIsLoggedIn)
            {
                var result = await CommonDialogs.ShowLoginRequiredDialog(Activity);

                if (result)
                {
                    if (Activity == null)
                    {
                        return;
                    }

                    if (Activity.IsDestroyed)
                    {
                        Toast.MakeText(Activity, Resource.String.fragment_events_unknown_error_message, ToastLength.Long).Show();
                        return;
                    }

                    ToggleEventSubscription();
                }

                return;
            }

            // Repeated taps while a request is in flight are dropped. OnEventSubscriptionFinished
            // clears this flag again.
            if (viewModel.Event.SubscriptionOperationInProgress)
                return;

            followEventChangeOverlay.Visibility = ViewStates.Visible;
            loaderContainer.Visibility = ViewStates.Visible;
            // White text stays readable over the overlay that is shown together with the loader.
            loadingMessageLabel.SetTextColor(ContextCompat.GetColorStateList(Activity, Android.Resource.Color.White));

            viewModel.Event.SubscriptionOperationInProgress = true;

            // The request is picked from the state before the toggle: a subscribed user is
            // unsubscribed, otherwise the user is subscribed.
            if (viewModel.Event.UserIsSubscribed)
            {
                eventsLoader.UnsubscribeFromEvent(selectedEventId);
            }
            else
            {
                eventsLoader.SubscribeToEvent(selectedEventId);
            }
        }

        /// <summary>
        /// Opens the media screen for this event without any login or subscription check.
        /// </summary>
        public void ShowMedia()
        {
            var eventMediaIntent = EventMediaActivity.NewIntent(Activity, selectedEventId);
            StartActivity(eventMediaIntent);
        }

        /// <summary>
        /// Opens the contacts screen so contacts can be added to this event. It needs a logged-in,
        /// subscribed user and uses the same login and reload wait as the exhibitors handler.
        /// </summary>
        private async void AddContactToEvent()
        {
            if (!authStore.UserIsLoggedIn)
            {
                var result = await CommonDialogs.ShowLoginRequiredDialog(this.Activity);

                if (result)
                {
                    await Task.WhenAny(viewModelReadyTCS.Task);
                    if (this.Activity == null)
                    {
                        return;
                    }

                    if (Activity.IsDestroyed)
                    {
                        Toast.MakeText(this.Activity, Resource.String.fragment_events_unknown_error_message, ToastLength.Long).Show();
                        return;
                    }

                    AddContactToEvent();
                }

                return;
            }

            if (!viewModel.Event.UserIsSubscribed)
            {
                Snackbar.Make(rootContainer, Resource.String.event_details_must_be_subscribed_for_contacts, Snackbar.LengthLong).Show();
            }
            else
            {
                var intent = new Intent(this.Activity, typeof(ContactsActivity));
                // The contacts screen receives the event id under its own extra key, together with
                // a "From" extra.
                intent.PutExtra("ContactAdditionRequestEventIdExtra", selectedEventId);
                intent.PutExtra("From", "2");
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Applies a subscription result. If it arrives before any event has loaded, it waits for
        /// the load first and gives up if the fragment is destroyed. It then clears the overlay and
        /// the in-progress flag before handling either the error or the success.
        /// </summary>
        private async void OnEventSubscriptionFinished(EventsLoader.Response<EventsLoader.SubscriptionStatus> subscriptionResponse)
        {
            if (viewModel == null)
            {
                try
                {
                    // Awaiting the task directly, not through WhenAny, means the cancel from
                    // OnDestroy surfaces as TaskCanceledException, which ends this handler.
                    await viewModelReadyTCS.Task;
                }
                catch (TaskCanceledException)
                {
                    return;
                }
            }

            followEventChangeOverlay.Visibility = ViewStates.Gone;
            loaderContainer.Visibility = ViewStates.Gone;
            viewModel.Event.SubscriptionOperationInProgress = false;

            // On failure the state stays unchanged and an alert explains it. A missing network
            // gets its own message; every other exception gets the generic subscription error.
            if (subscriptionResponse.Exception != null)
            {
                var alertBuilder = new AlertDialog.Builder(Activity);

                var messageId = Resource.String.fragment_event_details_subscription_error_message;

                if (subscriptionResponse.Exception is NetworkUnavailableException)
                {
                    messageId = Resource.String.error_message_no_internet_connection;
                }

                alertBuilder.SetMessage(messageId);
                alertBuilder.SetPositiveButton(Resource.String.alert_dialog_ok, (s, e) => { });
                alertBuilder.Show();

                return;
            }

            bool subStatus;
            int toastMessageId;

            // Any status other than Subscribed is treated as unsubscribed.
            if (subscriptionResponse.Response == EventsLoader.SubscriptionStatus.Subscribed)
            {
                subStatus = true;
                toastMessageId = Resource.String.event_details_successful_subscription_toast_message;
            }
            else
            {
                subStatus = false;
                toastMessageId = Resource.String.event_details_successful_unsubscription_toast_message;
            }

            // The old value is captured before SetSubscriptionStatus so that
            // UpdateUIWithNewSubStatus can play the follow animation for a false to true change.
            var prevSubValue = viewModel.Event.UserIsSubscribed;
            viewModel.Event.SetSubscriptionStatus(subStatus);

            UpdateUIWithNewSubStatus(true, prevSubValue);

            Snackbar.Make(rootContainer, toastMessageId, Snackbar.LengthLong).Show();
        }

        /// <summary>
        /// Passes the question to the host together with the current subscription state, so the
        /// detail screen can take that state into account.
        /// </summary>
        private void OnQuestionSelected(object sender, Question selectedQuestion)
        {
            this.navActivity.ShowQuestionDetails(selectedQuestion, viewModel.Event.UserIsSubscribed);
        }

        /// <summary>
        /// Raised by the adapter's SurveySelected; the host receives the survey's question list and
        /// the current subscription state.
        /// </summary>
        private void OnSurveyQuestionSelected(object sender, NorviMex.Common.Utility.Models.QuestionList selectedQuestion)
        {
            this.navActivity.ShowSurveyQuestionDetails(selectedQuestion, viewModel.Event.UserIsSubscribed);
        }

        /// <summary>
        /// The header's follow button uses the same path as the menu toggle, including the login
        /// gate and the in-progress guard.
        /// </summary>
        private void OnEventSubscriptionToggleRequested(object sender, EventArgs args)
        {
            ToggleEventSubscription();
        }

        /// <summary>
        /// Loader ids. Events is the only loader this fragment creates.
        /// </summary>
        private enum Loaders
        {
            Events
        }

        // OnDestroy cancels it, so the handlers that retry after a login await it through Task.WhenAny, which does not
        // throw, and then check that the activity is still there.
        private TaskCompletionSource<int> viewModelReadyTCS;

        /// <summary>
        /// Creates the EventsLoader for the Events id; any other id throws.
        /// </summary>
        public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args)
        {
            var loaderId = (Loaders)id;

            if (loaderId == Loaders.Events)
            {
                return new EventsLoader(Activity);
            }

            throw new NotImplementedException(string.Format("Could not create a loader for id {0}", id));
        }

        public void OnLoaderReset(Android.Support.V4.Content.Loader loader)
        {
            // NOOP
        }

        /// <summary>
        /// The loader sends back different response types. ResponseType decides which typed
        /// response the data is cast to, unlisted response types are ignored, and an unknown loader
        /// id throws.
        /// </summary>
        public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
        {
            var loaderId = (Loaders)loader.Id;

            if (loaderId == Loaders.Events)
            {
                var response = (EventsLoader.IReponse)data;

                switch (response.ResponseType)
                {
                    case EventsLoader.ResponseType.EventWithTalks:
                        {
                            var eventWithTalksResponse = (EventsLoader.Response<EventWithTalks>)data;
                            OnEventWithTalksLoaded(eventWithTalksResponse);
                            break;
                        }
                    case EventsLoader.ResponseType.Subscription:
                        {
                            var subscriptionResponse = (EventsLoader.Response<EventsLoader.SubscriptionStatus>)data;
                            OnEventSubscriptionFinished(subscriptionResponse);
                            break;
                        }
                }

                return;
            }

            throw new NotImplementedException(string.Format("Could not process a loader response for loader id {0}", loader.Id));
        }

        /// <summary>
        /// Row layout: position 0 is the event header. When there are surveys, position 1 is the
        /// survey header and positions 2 to Count+1 are survey entries or date markers. The last
        /// row is the bottom row with the map and blueprint actions.
        /// </summary>
        private class EventAdapter : RecyclerView.Adapter
        {
            private EventWithTalks _eventViewModel;
            /// <summary>
            /// Computed once in the constructor; a login or role change after that is not reflected
            /// here.
            /// </summary>
            bool userIsStaff;
            private Android.App.Activity owner;
            private LayoutInflater layoutInflater;
            /// <summary>
            /// The most recently created header holder; UpdateSubscriptionDisplay uses it to
            /// refresh the follow animation without rebinding.
            /// </summary>
            private EventDetailViewHolder detailViewHolder;
            private Picasso picasso;
            private Color[] barColors;
            private int currentColorIndex;
            public event EventHandler<NorviMex.Common.Utility.Models.QuestionList> SurveySelected;
            public event EventHandler<EventArgs> EventSubscriptionToggleRequested;
            public event EventHandler<View> FollowEventToggleViewCreated;
            public event EventHandler<EventArgs> LocationDisplay;

            /// <summary>
            /// Shows the event of the view model. Staff (the app's and the event's administrators)
            /// get a survey's results with its questions.
            /// </summary>
            public EventAdapter(Android.App.Activity owner, EventWithTalks viewModel, Picasso picasso)
            {
                // owner and picasso are required. The view model is checked by the EventViewModel
                // setter.
                if (owner == null)
                    throw new ArgumentNullException("owner");
                if (picasso == null)
                    throw new ArgumentNullException("picasso");

                this.owner = owner;
                this.layoutInflater = LayoutInflater.From(owner);
                this.picasso = picasso;
                var authStore = ServiceLocator.Get<IAuthenticationStore>();
                // The && short-circuit means CachedProfile is read only for a logged-in user. A
                // user counts as staff when Roles has either the Admin or the EventAdmin flag.
                this.userIsStaff = authStore.UserIsLoggedIn
                    && new[] { NorviMexRoles.Admin, NorviMexRoles.EventAdmin }.Any(role => authStore.CachedProfile.Roles.HasFlag(role));
                // Goes through the setter, so a null view model throws here as well and the list
                // is told to refresh.
                EventViewModel = viewModel;
            }

            public EventWithTalks EventViewModel
            {
                get { return _eventViewModel; }
                set
                {
                    if (value == null)
                        throw new ArgumentNullException("value");

                    _eventViewModel = value;
                    NotifyDataSetChanged();
                }
            }

            /// <summary>
            /// With three survey entries, position 0 is EventHeader, 1 is SurveyHeader, 2 to 4 are
            /// SurveyRow or SurveyDateHeaderRow, and 5 is Default. Without surveys, positions 0 and
            /// 1 are EventHeader and Default.
            /// </summary>
            public override int GetItemViewType(int position)
            {
                if (position == 0)
                    return (int)ViewTypes.EventHeader;

                if (EventViewModel.Surveys.Any())
                {
                    if (position == 1)
                        return (int)ViewTypes.SurveyHeader;

                    // Survey entries start at position 2, so the entry range ends just before
                    // Count + 2.
                    if (position < EventViewModel.Surveys.Count() + 2)
                    {
                        // Entries whose Description equals the marker are synthetic day headers,
                        // not real surveys.
                        if (EventViewModel.Surveys.ElementAt(position - 2).Description == DateHeaderRowName)
                            return (int)ViewTypes.SurveyDateHeaderRow;

                        return (int)ViewTypes.SurveyRow;
                    }
                }

                return (int)ViewTypes.Default;
            }

            public override int ItemCount
            {
                get
                {
                    // The count is one for the header plus one for the bottom row; with surveys it
                    // adds the survey header and one row per entry. Three entries therefore give 6
                    // rows.
                    var itemCount = 1;

                    itemCount += 1; //BOTTOM
                    if (EventViewModel.Surveys.Any())
                    {
                        // Survey rows
                        itemCount += EventViewModel.Surveys.Count() + 1;
                    }

                    return itemCount;
                }
            }

            /// <summary>
            /// Does nothing until a header holder exists. A header created later shows the current
            /// state when Bind runs on it.
            /// </summary>
            public void UpdateSubscriptionDisplay(bool? previousSubValue)
            {
                if (detailViewHolder != null)
                    detailViewHolder.UpdateSubscriptionDisplay(_eventViewModel.Event.UserIsSubscribed, previousSubValue);
            }

            /// <summary>
            /// Fills a recycled holder for its row type. Default rows need no data and are not
            /// bound here.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                var type = (ViewTypes)holder.ItemViewType;
                switch (type)
                {
                    case ViewTypes.EventHeader:
                        {
                            // The header holder must implement IViewHolder; any other holder
                            // throws an ArgumentException.
                            var eventHolder = holder as IViewHolder;
                            if (!(holder is IViewHolder))
                                throw new ArgumentException(string.Format("The view holder must implement {0}", typeof(IViewHolder).Name), "holder");

                            eventHolder.Bind(EventViewModel);
                        }
                        break;
                    case ViewTypes.SurveyHeader:
                        {
                            var surveyHead = (HeadTitleViewHolder)holder;

                            surveyHead.headerTitle.Text = owner.GetString(Resource.String.event_detail_relevance_sondage);
                            surveyHead.headerTitle.SetBackgroundColor(Color.ParseColor(owner.GetString(Resource.Color.sondage_color)));
                        }
                        break;
                    case ViewTypes.SurveyDateHeaderRow:
                        {
                            // Cast to surveyoverview to utilize the title (datetime), startdate (datetime) and description (marker) properties
                            var dateMarkerObject = EventViewModel.Surveys.ElementAt<SatisfactionSurveyOverview>(position - 2);
                            // position - 2 maps the adapter position back to the index in Surveys,
                            // the same offset GetItemViewType uses.
                            var surveyDateHeader = (DateHeaderViewHolder)holder;
                            surveyDateHeader.HeaderTitle.Text = dateMarkerObject.Title;
                            surveyDateHeader.HeaderTitle.SetBackgroundColor(Color.ParseColor(owner.GetString(Resource.Color.sondage_color)));
                            break;
                        }
                    case ViewTypes.SurveyRow:
                        {
                            // Survey rows reuse the talk row layout: the title and description are
                            // filled, and the talk-only parts are hidden below.
                            var survey = EventViewModel.Surveys.ElementAt<SatisfactionSurveyOverview>(position - 2);
                            var talkRow = (TalkRowViewHolder)holder;
                            talkRow.TalkTitleText.Text = survey.Title;

                            talkRow.TalkLocationText.Visibility = ViewStates.Gone;
                            talkRow.TalkLocationText.Text = survey.Location;
                            talkRow.TalkDatesText.Text = survey.StartDate.ToString();
                            talkRow.TalkDescriptionText.Text = survey.Description;

                            talkRow.TalkSpeakerText.Visibility = ViewStates.Gone;
                            talkRow.ColorBandView.Visibility = ViewStates.Gone;
                            talkRow.SpeakerPhotoView.Visibility = ViewStates.Gone;
                            talkRow.TalkDatesText.Visibility = ViewStates.Gone;

                            if (string.IsNullOrEmpty(survey.Description))
                            {
                                talkRow.TalkDescriptionText.Visibility = ViewStates.Gone;
                            }

                            // Set on every bind, because a recycled holder may keep state from an
                            // earlier row.
                            talkRow.TalkContainer.SetCardBackgroundColor(ContextCompat.GetColor(owner, Android.Resource.Color.White));

                            if (string.IsNullOrEmpty(survey.Description))
                            {
                                talkRow.TalkDescriptionText.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                talkRow.TalkDescriptionText.Visibility = ViewStates.Visible;
                            }
                            break;
                        }
                }
            }

            /// <summary>
            /// Builds the holder for each row type. The header holder also wires the follow button
            /// and reports it to the fragment.
            /// </summary>
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewTypeId)
            {
                var request = new ViewHolderCreationRequest(owner, layoutInflater, parent);

                var type = (ViewTypes)viewTypeId;
                switch (type)
                {
                    case ViewTypes.EventHeader:
                        {
                            // Remembers the header holder so UpdateSubscriptionDisplay can reach
                            // it, and passes follow button taps on as
                            // EventSubscriptionToggleRequested.
                            detailViewHolder = new EventDetailViewHolder(request);
                            detailViewHolder.FollowEventButton.Click += OnFollowEventButtonClicked;
                            FollowEventToggleViewCreated?.Invoke(this, detailViewHolder.FollowEventButton);
                            return detailViewHolder;
                        }
                    case ViewTypes.SurveyHeader:
                        {
                            // The survey header inflates surveyTableTitle; HeadTitleViewHolder
                            // looks up the dateMarkerText view inside it.
                            return new HeadTitleViewHolder(layoutInflater.Inflate(Resource.Layout.surveyTableTitle, parent, false));
                        }
                    case ViewTypes.SurveyDateHeaderRow:
                        {
                            // The data binding code expects the return type to be a DateHeaderViewHolder
                            // instance, so we reuse the view inflation logic for that view holder type.
                            var view = layoutInflater.Inflate(Resource.Layout.date_marker_surveys_list, parent, false);
                            return new DateHeaderViewHolder(view);
                        }
                    case ViewTypes.SurveyRow:
                        {
                            var view = new TalkRowViewHolder(layoutInflater.Inflate(Resource.Layout.talk_list_row, parent, false));
                            // A tap reports the holder's adapter position, which
                            // ItemViewClickedSurvey maps back to a survey.
                            view.ItemClicked += ItemViewClickedSurvey;
                            return view;
                        }
                    case ViewTypes.Default:
                        {
                            var view = new EventDetailBottom(layoutInflater.Inflate(Resource.Layout.event_detail_bottom, parent, false), owner);
                            // The bottom row's location frame leads to the fragment's map through
                            // LocationDisplay, and its plans frame opens blueprints straight from
                            // the adapter.
                            view.EventDetailLocation.Click += LocationClicked;
                            view.EventDetailPlanes.Click += PlaneClicked;

                            return view;
                        }
                    default:
                        // Reached only for an id that is not a ViewTypes member.
                        throw new NotImplementedException(string.Format("Creating a ViewHolder for view type {0} has not been implemented", viewTypeId));
                }
            }

            private void LocationClicked(object sender, EventArgs args)
            {
                LocationDisplay?.Invoke(sender, args);
            }

            private void PlaneClicked(object sender, EventArgs args)
            {
                // Starts the blueprints screen with the bound event's own id, without going
                // through the fragment.
                var blueprintsIntent = EventBlueprintsActivity.NewIntent(this.owner, EventViewModel.Event.Id);
                owner.StartActivity(blueprintsIntent);
            }

            /// <summary>
            /// Turns a tap on a survey row into a question list of that survey's question ids. The
            /// list carries the staff flag so the detail screen can show results to staff.
            /// </summary>
            private void ItemViewClickedSurvey(object sender, int adapterPosition)
            {
                // AdapterPosition is NoPosition when the holder is no longer bound to a row, and
                // there is no survey to open then.
                if (adapterPosition == RecyclerView.NoPosition)
                {
                    return;
                }
                // adapterPosition - 2 gives the survey index, for example position 3 gives
                // Surveys[1].
                var questionsCollection = EventViewModel.Surveys.ElementAt(adapterPosition - 2).Questions.Select(q => q.Id);
                var selectedQuestion = new NorviMex.Common.Utility.Models.QuestionList(0, questionsCollection, userIsStaff);
                SurveySelected?.Invoke(this, selectedQuestion);
            }

            private void OnFollowEventButtonClicked(object sender, EventArgs args)
            {
                EventSubscriptionToggleRequested?.Invoke(sender, args);
            }

            /// <summary>
            /// Bundles everything a holder needs for inflation, so the header's static inflate
            /// helper can take a single argument; none of the three values may be null.
            /// </summary>
            private class ViewHolderCreationRequest
            {
                public Context Owner { get; private set; }
                public LayoutInflater Inflater { get; private set; }
                public ViewGroup ParentView { get; private set; }

                public ViewHolderCreationRequest(Context owner, LayoutInflater inflater, ViewGroup parentView)
                {
                    if (owner == null)
                        throw new ArgumentNullException("owner");
                    if (inflater == null)
                        throw new ArgumentNullException("inflater");
                    if (parentView == null)
                        throw new ArgumentNullException("parentView");

                    this.Owner = owner;
                    this.Inflater = inflater;
                    this.ParentView = parentView;
                }
            }

            /// <summary>
            /// These values are the ints GetItemViewType returns, which RecyclerView then passes to
            /// OnCreateViewHolder.
            /// </summary>
            private enum ViewTypes
            {
                EventHeader,
                Default,
                SurveyHeader,
                SurveyRow,
                SurveyDateHeaderRow
            }

            /// <summary>
            /// Holds the text view of a survey date marker row.
            /// </summary>
            private class DateHeaderViewHolder : RecyclerView.ViewHolder
            {
                public TextView HeaderTitle { get; private set; }

                public DateHeaderViewHolder(View view) : base(view)
                {
                    HeaderTitle = view.FindViewById<TextView>(Resource.Id.dateMarkerText);
                }
            }

            /// <summary>
            /// Holds the title of the survey section header; the text and color are set in
            /// OnBindViewHolder.
            /// </summary>
            private class HeadTitleViewHolder : RecyclerView.ViewHolder
            {
                public TextView headerTitle { get; private set; }

                public HeadTitleViewHolder(View view) : base(view)
                {
                    headerTitle = view.FindViewById<TextView>(Resource.Id.dateMarkerText);
                }
            }

            /// <summary>
            /// Holds the two clickable frames of the bottom row, which OnCreateViewHolder wires to
            /// the location and blueprint actions.
            /// </summary>
            private class EventDetailBottom : RecyclerView.ViewHolder
            {
                public FrameLayout EventDetailLocation { get; set; }
                public FrameLayout EventDetailPlanes { get; set; }

                public EventDetailBottom(View view, Android.App.Activity owner) : base(view)
                {
                    EventDetailLocation = view.FindViewById<FrameLayout>(Resource.Id.action_event_map);
                    EventDetailPlanes = view.FindViewById<FrameLayout>(Resource.Id.action_event_plans);
                }
            }

            /// <summary>
            /// Lets OnBindViewHolder bind the header row through an interface instead of a concrete
            /// cast.
            /// </summary>
            private interface IViewHolder : Android.Runtime.IJavaObject
            {
                void Bind(EventWithTalks viewModel);
            }

            /// <summary>
            /// The event header row: texts, cover image, sponsor banner, links and the animated
            /// follow button.
            /// </summary>
            private class EventDetailViewHolder : RecyclerView.ViewHolder, IViewHolder
            {
                private Context owner;
                private Picasso picasso;
                private Android.App.Activity activity;

                [InjectView(Resource.Id.eventDetailSponsorAreaContainerView)]
                public ViewGroup SponsorAreaContainer { get; private set; }

                [InjectView(Resource.Id.eventDetailSponsorBottomBannerImageView)]
                public ImageView SponsorBannerImageView { get; private set; }

                /// <summary>
                /// The base constructor needs the view before the constructor body runs.
                /// InflateView stores the view here, and the body takes it and clears the field.
                /// This depends on the two steps running back to back for the same holder.
                /// </summary>
                static View lastInflatedView;
                public TextView EventTitleText { get; private set; }
                public TextView EventWebsiteLink { get; private set; }
                public TextView EventAddressText { get; private set; }
                public TextView EventLocationText { get; private set; }
                public TextView EventDatesText { get; private set; }
                public TextView EventHostLink { get; private set; }
                public TextView EventDescriptionText { get; private set; }

                public Button EventSubscriptionButton { get; private set; }
                public Button EventLocationButton { get; private set; }
                public Button AddContactButton { get; private set; }
                public Button NotificationsButton { get; private set; }

                public ImageView EventCoverImageView { get; private set; }

                public LottieAnimationView FollowEventButton { get; private set; }

                public EventDetailViewHolder(ViewHolderCreationRequest request) : base(InflateView(request))
                {
                    this.owner = request.Owner;
                    this.activity = (Android.App.Activity)request.Owner;
                    // Uses its own Picasso instance taken from the context, not the one injected
                    // into the adapter.
                    picasso = Picasso.With(owner);

                    var v = lastInflatedView;
                    lastInflatedView = null;

                    // Cheeseknife fills the sponsor area properties marked with InjectView; the
                    // remaining views are looked up by hand below.
                    Cheeseknife.Inject(this, v);
                    EventTitleText = v.FindViewById<TextView>(Resource.Id.eventDetailTitle);
                    EventWebsiteLink = v.FindViewById<TextView>(Resource.Id.eventDetailWebsiteLink);
                    EventAddressText = v.FindViewById<TextView>(Resource.Id.eventDetailAddress);
                    EventLocationText = v.FindViewById<TextView>(Resource.Id.eventDetailLocation);
                    EventDatesText = v.FindViewById<TextView>(Resource.Id.eventDetailDates);
                    EventHostLink = v.FindViewById<TextView>(Resource.Id.eventDetailHostLink);
                    EventDescriptionText = v.FindViewById<TextView>(Resource.Id.eventDescription);

                    EventCoverImageView = v.FindViewById<ImageView>(Resource.Id.eventCoverImageView);
                    FollowEventButton = v.FindViewById<LottieAnimationView>(Resource.Id.followEventButton);

                    // ORing in UnderlineText adds an underline while keeping the existing paint
                    // flags.
                    EventWebsiteLink.PaintFlags |= PaintFlags.UnderlineText;
                    EventHostLink.PaintFlags |= PaintFlags.UnderlineText;

                    EventWebsiteLink.Click += OnEventWebsiteLinkClicked;
                    EventHostLink.Click += OnEventHostLinkClicked;
                }

                void OpenLinkInBrowser(string linkAddress)
                {
                    if (string.IsNullOrEmpty(linkAddress))
                    {
                        throw new ArgumentNullException("linkAddress");
                    }

                    var uri = AndroidUri.Parse(linkAddress);

                    // Ensure the scheme is set on the Uri so it launches the browser instead of an app setup to deal with the domain
                    if (string.IsNullOrEmpty(uri.Scheme))
                    {
                        uri = AndroidUri.Parse("http://" + linkAddress);
                    }

                    var openURLIntent = new Intent(Intent.ActionView, uri);

                    if (openURLIntent.ResolveActivity(this.owner.PackageManager) == null)
                        return;

                    owner.StartActivity(openURLIntent);
                }

                /// <summary>
                /// Both the organizer name and its address are needed, matching Bind, which hides
                /// the link unless both are present. A click before Bind throws.
                /// </summary>
                void OnEventHostLinkClicked(object sender, EventArgs e)
                {
                    if (boundEvent == null)
                        throw new InvalidOperationException("Cannot open a link for a null event");

                    if (string.IsNullOrEmpty(boundEvent.OrganizerName) || string.IsNullOrEmpty(boundEvent.OrganizerWebsiteAddress))
                        return;

                    OpenLinkInBrowser(boundEvent.OrganizerWebsiteAddress);
                }

                /// <summary>
                /// Opens the event website if one is set; without a bound event it throws.
                /// </summary>
                void OnEventWebsiteLinkClicked(object sender, EventArgs e)
                {
                    if (boundEvent == null)
                        throw new InvalidOperationException("Cannot open a link for a null event");

                    if (string.IsNullOrEmpty(boundEvent.EventWebsiteAddress))
                        return;

                    OpenLinkInBrowser(boundEvent.EventWebsiteAddress);
                }

                /// <summary>
                /// Runs as the base constructor argument, so it can only reach static state; see
                /// lastInflatedView.
                /// </summary>
                static View InflateView(ViewHolderCreationRequest request)
                {
                    if (request == null)
                        throw new ArgumentNullException("request");

                    lastInflatedView = request.Inflater.Inflate(Resource.Layout.event_detail_medium, request.ParentView, false);
                    return lastInflatedView;
                }

                /// <summary>
                /// Puts the follow button into one of three states. A false to true change plays
                /// the follow animation once; any other subscribed case shows the static followed
                /// frame; an unsubscribed user sees a looping standby animation. A null
                /// previousValue never counts as a change.
                /// </summary>
                public void UpdateSubscriptionDisplay(bool isSubscribed, bool? previousValue)
                {
                    // TOUR FOLLOW EVENT BUTTON
                    if (EventsActivity.tutorialFollowing && Android.App.Application.Context.GetSharedPreferences("Norvimex", FileCreationMode.Private).GetBoolean("ShowTutorial", false))
                    {
                        var maTapTargetPromptFollow = new MaterialTapTargetPrompt.Builder(activity)
                            .SetTarget(FollowEventButton)
                            .SetPrimaryText(Resource.String.event_follow_tour_title)
                            .SetSecondaryText(Resource.String.event_follow_tour_sub)
                            .SetBackgroundColourFromRes(Resource.Color.primaryColor)
                            .Show();

                        var editor = Android.App.Application.Context.GetSharedPreferences("Norvimex", FileCreationMode.Private).Edit();
                        editor.PutBoolean("ShowTutorial", false);
                        // commit changes
                        editor.Commit();

                        EventsActivity.tutorialFollowing = false;
                    }

                    // Stops any running animation and rewinds to the start so the new animation
                    // begins from frame zero.
                    if (FollowEventButton.IsAnimating)
                    {
                        FollowEventButton.CancelAnimation();
                    }

                    FollowEventButton.Progress = 0;

                    if (previousValue != null && previousValue == false && isSubscribed)
                    {
                        // FOLLOW
                        FollowEventButton.SetAnimation("EventFollowedAnimation.json");
                        FollowEventButton.Loop(false);
                        FollowEventButton.PlayAnimation();
                        // Returns early because the one-shot follow animation has already been
                        // started.
                        return;
                    }
                    else if (isSubscribed)
                    {
                        // IS FOLLOW (NO LOOP)
                        FollowEventButton.SetAnimation("EventFollowedStatic.json");
                        FollowEventButton.Loop(false);
                    }
                    else
                    {
                        // NEW IS UNFOLLOW
                        FollowEventButton.SetAnimation("EventUnfollowedStandby.json");
                        FollowEventButton.Loop(true);
                    }

                    FollowEventButton.PlayAnimation();
                }

                /// <summary>
                /// The event shown by the last Bind; the link handlers read it, and Bind compares
                /// against it to detect a subscription change.
                /// </summary>
                NorviMex.Droid.ViewModels.EventViewModel boundEvent;

                /// <summary>
                /// Fills the header from the view model. The previous bound event's subscription
                /// state is passed on, so rebinding after a subscribe runs the follow animation.
                /// </summary>
                public void Bind(EventWithTalks viewModel)
                {
                    EventTitleText.Text = viewModel.Event.Name;
                    EventAddressText.Text = viewModel.Event.Address;
                    EventLocationText.Text = string.Format("{0} - {1}",
                        viewModel.Event.CityName,
                        viewModel.Event.CountryName);
                    EventDatesText.Text = string.Format("{0} - {1}",
                        viewModel.Event.StartDate.ToString("D"),
                        viewModel.Event.EndDate.ToString("D"));
                    EventDescriptionText.Text = viewModel.Event.Description;

                    // Null on the first Bind of this holder, which makes UpdateSubscriptionDisplay
                    // show the static state.
                    var previousValue = boundEvent?.UserIsSubscribed;

                    boundEvent = viewModel.Event;

                    UpdateSubscriptionDisplay(boundEvent.UserIsSubscribed, previousValue);

                    if (string.IsNullOrEmpty(boundEvent.EventWebsiteAddress))
                    {
                        EventWebsiteLink.Visibility = ViewStates.Gone;
                    }

                    if (string.IsNullOrEmpty(boundEvent.OrganizerName) || string.IsNullOrEmpty(boundEvent.OrganizerWebsiteAddress))
                    {
                        EventHostLink.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        EventHostLink.Text = boundEvent.OrganizerName;
                    }

                    RequestCreator requestCreator = null;
                    // Uses the event's cover image URL when there is one, otherwise the
                    // placeholder drawable; the system picture frame is shown while loading.
                    if (!string.IsNullOrEmpty(viewModel.Event.CoverImageURL))
                    {
                        requestCreator = picasso.Load(viewModel.Event.CoverImageURL);
                    }
                    else
                    {
                        requestCreator = picasso.Load(Resource.Drawable.event_banner_placeholder);
                    }

                    requestCreator
                            .Placeholder(Android.Resource.Drawable.PictureFrame)
                            .Into(EventCoverImageView);

                    // Set Sponsor area banner
                    var eventBanner = boundEvent.Banner;

                    // The sponsor area is hidden when there is no banner or its image URL is
                    // empty; otherwise the image is loaded.
                    if (eventBanner is null || string.IsNullOrEmpty(eventBanner.ImageUrl))
                    {
                        SponsorAreaContainer.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        picasso.Load(eventBanner.ImageUrl).Into(SponsorBannerImageView);

                        if (!string.IsNullOrEmpty(eventBanner.TargetLink))
                        {
                            // The target link is parsed as it is, without the scheme fix-up done
                            // by OpenLinkInBrowser, and it opens only if some installed app can
                            // handle it.
                            SponsorBannerImageView.Click += (s, e) =>
                            {
                                var uri = AndroidUri.Parse(eventBanner.TargetLink);
                                var openURLIntent = new Intent(Intent.ActionView, uri);

                                if (openURLIntent.ResolveActivity(this.owner.PackageManager) == null)
                                    return;

                                owner.StartActivity(openURLIntent);
                            };
                        }
                    }
                }
            }

            /// <summary>
            /// A generic talk-style row. A tap raises ItemClicked with the holder's adapter
            /// position at the time of the tap.
            /// </summary>
            public class TalkRowViewHolder : RecyclerView.ViewHolder
            {
                public event EventHandler<int> ItemClicked;

                public Android.Support.V7.Widget.CardView TalkContainer { get; private set; }
                public TextView TalkTitleText { get; private set; }
                public TextView TalkLocationText { get; private set; }
                public TextView TalkDatesText { get; private set; }
                public TextView TalkDescriptionText { get; private set; }
                public TextView TalkSpeakerText { get; private set; }
                public View ColorBandView { get; private set; }
                public ImageView SpeakerPhotoView { get; private set; }

                public TalkRowViewHolder(View itemView) : base(itemView)
                {
                    TalkContainer = itemView.FindViewById<Android.Support.V7.Widget.CardView>(Resource.Id.talkContainerView);

                    TalkTitleText = itemView.FindViewById<TextView>(Resource.Id.talkTitleText);
                    TalkLocationText = itemView.FindViewById<TextView>(Resource.Id.talkLocationText);
                    TalkDatesText = itemView.FindViewById<TextView>(Resource.Id.talkDatesText);
                    TalkDescriptionText = itemView.FindViewById<TextView>(Resource.Id.talkDescriptionText);
                    TalkSpeakerText = itemView.FindViewById<TextView>(Resource.Id.talkSpeakerText);
                    ColorBandView = itemView.FindViewById(Resource.Id.colorBandView);
                    SpeakerPhotoView = itemView.FindViewById<ImageView>(Resource.Id.speakerPhotoView);

                    itemView.Click += (e, q) =>
                    {
                        // AdapterPosition is read when the tap happens, so it reflects the row
                        // this holder is bound to at that moment.
                        ItemClicked?.Invoke(this, AdapterPosition);
                    };
                }
            }
        }
    }
}
