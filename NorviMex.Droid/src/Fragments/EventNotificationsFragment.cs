/*
 * Shows the notifications of one event in a list and switches between a loading panel, the list
 * and an error panel whose action button depends on the current error. NewInstance puts the event
 * id in the fragment arguments, and OnCreate reads it back, injects the authentication store,
 * starts the loader and wires up the login, logout and item-click events. Each OnStart calls
 * LoadNotifications, which checks the login state before asking the loader to fetch. The result
 * comes back through OnLoadFinished and goes on to OnNotificationsResponseObtained. The shared
 * errorState field is set before every ShowErrorUI call and read again when the error action is
 * tapped, so the text shown and the action taken always match.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using NorviMex.Common.DataAccess;
using NorviMex.Droid.Loaders;
using Cheeseknife = Com.Lilarcor.Cheeseknife.Cheeseknife;
using InjectView = Com.Lilarcor.Cheeseknife.InjectView;
using InjectOnClick = Com.Lilarcor.Cheeseknife.InjectOnClick;
using AuthEventsHandler = NorviMex.Droid.Activities.Handlers.AuthEventsHandler;
using Uri = Android.Net.Uri;
using SwipyRefreshLayout = OrangeGangsters.Swipy.SwipyRefreshLayout;

namespace NorviMex.Droid.Fragments
{
	/// <summary>
	/// Implements ILoaderCallbacks so the LoaderManager can call OnCreateLoader to build the loader
	/// and OnLoadFinished to deliver its results.
	/// </summary>
	public class EventNotificationsFragment : Fragment, LoaderManager.ILoaderCallbacks
	{
		public const string EventIdArgument = "EventIdArgument";

		private long eventId;
		private NotificationsLoader notificationsLoader;
		/// <summary>
		/// Starts as NoError, the enum's zero value. Set just before each ShowErrorUI call, and
		/// read later by OnErrorActionTextClicked to pick the follow-up action.
		/// </summary>
		private ErrorStates errorState;
		private AuthEventsHandler authEventsHandler;
		private IAuthenticationStore authStore;
		private NotificationsAdapter notificationsAdapter;

		[InjectView(Resource.Id.data_container)]
		private View dataContainer;

		[InjectView(Resource.Id.notifications_list)]
		private RecyclerView notificationsList;

		[InjectView(Resource.Id.notifications_refresh_layout)]
		private SwipyRefreshLayout refreshLayout;

		[InjectView(Resource.Id.loader_container)]
		private View loaderContainer;

		[InjectView(Resource.Id.error_text)]
		private TextView errorText;

		[InjectView(Resource.Id.error_action_text)]
		private TextView errorActionText;

		[InjectView(Resource.Id.error_container)]
		private View errorContainer;

		/// <summary>
		/// Putting the id in the argument bundle lets it survive the fragment being recreated by
		/// the system. OnCreate throws if the id is missing.
		/// </summary>
		public static EventNotificationsFragment NewInstance(long eventId)
		{
			var bundle = new Bundle();
			bundle.PutLong(EventIdArgument, eventId);

			var notificationsFragment = new EventNotificationsFragment {
				Arguments = bundle
			};

			return notificationsFragment;
		}

		[Ninject.Inject]
		public void ProvideDependencies(IAuthenticationStore authStore)
		{
			if (authStore == null)
				throw new ArgumentNullException(nameof(authStore));

			this.authStore = authStore;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Must run before OnStart, because LoadNotifications reads authStore.
			Configuration.ServiceLocator.Inject(this);

			// A missing bundle and a missing key both give -1, so either case is rejected by the
			// next check.
			eventId = Arguments?.GetLong(EventIdArgument, -1) ?? -1;
			if (eventId == -1)
				throw new ArgumentNullException(EventIdArgument);

			var loaderId = (int)Loaders.Notifications;
			// InitLoader reuses an existing loader with this id, such as after a configuration
			// change, and only calls OnCreateLoader when none exists yet.
			notificationsLoader = LoaderManager.InitLoader(loaderId, null, this) as NotificationsLoader;

			authEventsHandler = new AuthEventsHandler(Activity);
			authEventsHandler.LoginSuccess += OnUserLoggedIn;
			authEventsHandler.LogoutSuccess += OnUserLoggedOut;

			notificationsAdapter = new NotificationsAdapter(Activity);
			notificationsAdapter.NotificationClicked += OnNotificationClicked;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.notifications_fragment, container, false);
			// Fills the InjectView fields and hooks up the InjectOnClick handler from the inflated
			// view. OnViewCreated relies on notificationsList being set by this call.
			Cheeseknife.Inject(this, view);

			return view;
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			notificationsList.SetLayoutManager(new LinearLayoutManager(Activity));
			notificationsList.SetAdapter(notificationsAdapter);
		}

		public override void OnStart()
		{
			base.OnStart();

			// Runs every time the fragment becomes visible, so returning to the screen fetches the
			// list again.
			LoadNotifications();
		}

		private void OnNotificationsResponseObtained(
			NotificationsLoader.Response<System.Collections.Generic.IEnumerable<NorviMex.Common.DataModels.Notifications.EventNotification>> eventNotificationsResponse)
		{
			// The loading panel is hidden first, whatever the outcome of the response.
			loaderContainer.Visibility = ViewStates.Gone;

			if (eventNotificationsResponse.Exception != null) {
				errorState = ErrorStates.GenericError;
				ShowErrorUI();
				return;
			}

			var notifications = eventNotificationsResponse.Response;
			// An empty result is shown as its own error state, whose action is a refresh rather
			// than a retry.
			if (!notifications.Any()) {
				errorState = ErrorStates.NoNotifications;
				ShowErrorUI();
				return;
			}

			notificationsAdapter.SwapNotifications(notifications);

			errorContainer.Visibility = ViewStates.Gone;
			dataContainer.Visibility = ViewStates.Visible;
		}

		private void LoadNotifications()
		{
			// When no user is signed in, the fetch is skipped entirely and the login prompt panel
			// is shown instead.
			if (!authStore.UserIsLoggedIn) {
				errorState = ErrorStates.UserNeedsToLogin;
				ShowErrorUI();
				return;
			}

			dataContainer.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Visible;
			errorContainer.Visibility = ViewStates.Gone;

			// The result arrives later, through OnLoadFinished.
			notificationsLoader.FetchEventNotifications(eventId);
		}

		private void ShowErrorUI()
		{
			// Each named error case below sets both resource ids before they are used.
			var errorLabelResource = 0;
			var errorActionResource = 0;

			switch (errorState) {
				case ErrorStates.NoError:

					// NoError has no text to show, so reaching this case means the caller did not
					// set errorState first.
					throw new InvalidOperationException("Cannot show the error UI for a null error");

				case ErrorStates.UserNeedsToLogin:

					errorLabelResource = Resource.String.notifications_user_needs_to_login_error;
					errorActionResource = Resource.String.notifications_user_needs_to_login_action;
					break;

				case ErrorStates.GenericError:

					errorLabelResource = Resource.String.notifications_generic_error;
					errorActionResource = Resource.String.action_retry;
					break;

				case ErrorStates.NoNotifications:

					errorLabelResource = Resource.String.notifications_no_notifications_error;
					errorActionResource = Resource.String.action_refresh;
					break;

				default:
					break;
			}

			errorText.Text = GetString(errorLabelResource);
			errorActionText.Text = GetString(errorActionResource);

			loaderContainer.Visibility = ViewStates.Gone;
			dataContainer.Visibility = ViewStates.Gone;
			errorContainer.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Each error state maps to its own follow-up: sign in, retry the load, or reload the list
		/// for the empty-list refresh action.
		/// </summary>
		[InjectOnClick(Resource.Id.error_action_text)]
		private void OnErrorActionTextClicked(object source, EventArgs args)
		{
			switch (errorState) {
				case ErrorStates.NoError:

					throw new InvalidOperationException("Cannot handle a null error");

				case ErrorStates.UserNeedsToLogin:

					this.authEventsHandler.ShowLoginPrompt();
					break;

				case ErrorStates.GenericError:

					this.LoadNotifications();
					break;

				case ErrorStates.NoNotifications:

					this.LoadNotifications();
					break;

				default:
					break;
			}
		}

		private void OnUserLoggedIn(object sender, EventArgs e)
		{
			LoadNotifications();
		}

		/// <summary>
		/// Replaces whatever is on screen, the list included, with the login error as soon as the
		/// user logs out.
		/// </summary>
		private void OnUserLoggedOut(object sender, EventArgs e)
		{
			errorState = ErrorStates.UserNeedsToLogin;
			ShowErrorUI();
		}

		private void OnNotificationClicked(object sender, NorviMex.Common.DataModels.Notifications.EventNotification notification)
		{
			if (notification == null)
				throw new ArgumentNullException(nameof(notification));

			// Rows without a link do nothing when tapped.
			if (string.IsNullOrEmpty(notification.Link))
				return;
			
			bool isLinkAvailable = true;
			Intent linkIntent = null;

			// A link made only of whitespace is treated as unavailable and leads to the toast
			// below.
			if (string.IsNullOrWhiteSpace(notification.Link)) {
				isLinkAvailable = false;
			}
			else {
				Uri link = Uri.Parse(notification.Link);
				if (string.IsNullOrEmpty(link.Scheme)) {
					link = Uri.Parse($"http://{link}");
				}

				linkIntent = new Intent(Intent.ActionView, link);

				// QueryIntentActivities lists the activities that can handle the intent. When the
				// list is empty, StartActivity would throw, so a toast is shown instead.
				if (!Activity.PackageManager.QueryIntentActivities(linkIntent, 0).Any()) {
					isLinkAvailable = false;
				}
			}

			if (isLinkAvailable) {
				StartActivity(linkIntent);
			}
			else {
				Toast.MakeText(Activity, Resource.String.notification_inactive_link, ToastLength.Long).Show();
			}
		}

		public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args)
		{
			// Notifications is the only id known here; any other id throws.
			var loaderId = (Loaders)id;
			switch (loaderId) {
				case Loaders.Notifications:

					return new NotificationsLoader(Activity);

				default:

					throw new InvalidOperationException("Cannot create a loader for an unknown id");
			}
		}

		public void OnLoaderReset(Android.Support.V4.Content.Loader loader)
		{ }

		public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
		{
			var loaderId = (Loaders)loader.Id;
			switch (loaderId) {
				case Loaders.Notifications:

					// The data is first cast to IResponse to read ResponseType, and only then cast
					// to the concrete generic response type.
					var response = (NotificationsLoader.IResponse)data;
					switch (response.ResponseType) {
						case NotificationsLoader.ResponseType.EventNotifications:

							var notificationsResponse = (NotificationsLoader.Response<System.Collections.Generic.IEnumerable<NorviMex.Common.DataModels.Notifications.EventNotification>>)data;
							OnNotificationsResponseObtained(notificationsResponse);
							break;

						default:

							throw new InvalidOperationException($"Cannot process a '{response.ResponseType}' Notifications response");
					}
					break;

				default:

					throw new InvalidOperationException("Cannot process an unknown loader's response");
			}
		}

		private enum Loaders
		{
			Notifications
		}

		/// <summary>
		/// Holds the list as an IEnumerable and starts with an empty array, so ItemCount is 0 until
		/// the first SwapNotifications call. Clicks on items are passed on to the fragment through
		/// NotificationClicked.
		/// </summary>
		private class NotificationsAdapter : RecyclerView.Adapter
		{
			private LayoutInflater layoutInflater;
			private System.Collections.Generic.IEnumerable<NorviMex.Common.DataModels.Notifications.EventNotification> notifications;

			public event EventHandler<NorviMex.Common.DataModels.Notifications.EventNotification> NotificationClicked;

			/// <summary>
			/// Count() may go through the whole sequence on every call, and ElementAt in
			/// OnBindViewHolder does the same for each row.
			/// </summary>
			public override int ItemCount => notifications.Count();

			public NotificationsAdapter(Context context)
			{
				if (context == null)
					throw new ArgumentNullException(nameof(context));

				this.layoutInflater = LayoutInflater.From(context);
				this.notifications = new NorviMex.Common.DataModels.Notifications.EventNotification[] { };
			}

			public void SwapNotifications(System.Collections.Generic.IEnumerable<NorviMex.Common.DataModels.Notifications.EventNotification> notifications)
			{
				if (notifications == null)
					throw new ArgumentNullException(nameof(notifications));

				this.notifications = notifications;
				// Tells the RecyclerView that every row may have changed, so all visible rows are
				// bound again.
				NotifyDataSetChanged();
			}

			public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
			{
				var notificationHolder = (NotificationViewHolder)holder;
				notificationHolder.BindToNotification(notifications.ElementAt(position));
			}

			public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				var view = layoutInflater.Inflate(Resource.Layout.notifications_layout, parent, false);
				var viewHolder = new NotificationViewHolder(view);
				// Each new holder's click is passed on with the adapter as sender, which the
				// fragment handles in OnNotificationClicked.
				viewHolder.NotificationClicked += (ssource, notification) => {
					NotificationClicked?.Invoke(this, notification);
				};

				return viewHolder;
			}
		}

		private class NotificationViewHolder : RecyclerView.ViewHolder
		{
			[InjectView(Resource.Id.notification_title_label)]
			private TextView notificationTitleLabel;

			[InjectView(Resource.Id.notification_content_label)]
			private TextView notificationContentLabel;

			[InjectView(Resource.Id.notification_date_label)]
			private TextView notificationDateLabel;

			[InjectView(Resource.Id.notification_link_label)]
			private TextView notificationLinkLabel;

			/// <summary>
			/// Remembered so that a click can report which notification it was for. Holders are
			/// reused, so each bind replaces this value.
			/// </summary>
			private NorviMex.Common.DataModels.Notifications.EventNotification boundNotification;

			public event EventHandler<NorviMex.Common.DataModels.Notifications.EventNotification> NotificationClicked;

			public NotificationViewHolder(View itemView) : base(itemView)
			{
				Cheeseknife.Inject(this, itemView);
				itemView.Click += OnViewClicked;
				// The OR keeps the label's existing paint flags and only adds the underline.
				notificationLinkLabel.PaintFlags |= Android.Graphics.PaintFlags.UnderlineText;
			}

			public void BindToNotification(NorviMex.Common.DataModels.Notifications.EventNotification notification)
			{
				if (notification == null)
					throw new ArgumentNullException(nameof(notification));

				notificationTitleLabel.Text = notification.Title;
				notificationContentLabel.Text = notification.Content;
				// Uses the default ToString of IssueDate rather than a fixed format.
				notificationDateLabel.Text = notification.IssueDate.ToString();
				notificationLinkLabel.Text = notification.Link;

				this.boundNotification = notification;

				// The link label is hidden for notifications without a link, matching the click
				// handler, which ignores them.
				if (string.IsNullOrEmpty(boundNotification.Link)) {
					notificationLinkLabel.Visibility = ViewStates.Gone;
				}
				else {
					notificationLinkLabel.Visibility = ViewStates.Visible;
				}
			}

			private void OnViewClicked(object sender, EventArgs e)
			{
				// A click that arrives before any BindToNotification call has no notification to
				// report, so it throws.
				if (boundNotification == null)
					throw new InvalidOperationException("This View holder has not been bound yet");

				NotificationClicked?.Invoke(this, boundNotification);
			}
		}

		/// <summary>
		/// NoError comes first, so it is the default value that errorState holds before any error
		/// is set.
		/// </summary>
		private enum ErrorStates
		{
			NoError,
			GenericError,
			NoNotifications,
			UserNeedsToLogin
		}
	}
}
