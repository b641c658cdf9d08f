/*
 * Shows the talks of one schedule entry of an event as a vertical list, loaded through an
 * observable from the host's ScheduleDetailWorkerFragment. Both ids come from the argument bundle
 * built by NewInstance, and each must be present. LoadSchedule resets the views, drops any earlier
 * subscription and subscribes again. Talks are added one by one, and the completion or error
 * callback then chooses between the list and the error container, whose button runs LoadSchedule
 * again. Selecting a talk opens it through the host only when the talk has details.
 */
using System;
using System.Reactive.Linq;

using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Content;
using Android.Support.V4.App;

using Com.Lilarcor.Cheeseknife;

using Ninject;

using Square.Picasso;

using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Schedule
{
	public class ScheduleDetailFragment : Fragment
	{
		/// <summary>
		/// Bundle keys written by NewInstance and read back in OnCreate.
		/// </summary>
		private const string EventIdArgument    = "EventIdArgument";
		private const string ScheduleIdArgument = "ScheduleIdArgument";

		/// <summary>
		/// Both ids hold -1 until OnCreate reads them; OnCreate throws if either stays -1.
		/// </summary>
		private long eventId;
		private long scheduleId;

		private IScheduleFragmentHost host;
		private ScheduleDetailWorkerFragment workerFragment;

		[InjectView(Resource.Id.detail_recycler)]
		private RecyclerView detailView;
		[InjectView(Resource.Id.error_message_label)]
		private TextView errorMessageLabel;
		[InjectView(Resource.Id.gallery_error)]
		private View errorContainer;
		[InjectView(Resource.Id.loader_container)]
		private View loaderContainer;
		[InjectView(Resource.Id.error_action)]
		private Button errorActionLabel;
        [InjectView(Resource.Id.gallery_submarine)]
        private View submarineContainer;

		/// <summary>
		/// Subscription to the current load; LoadSchedule replaces it and OnDestroy disposes it.
		/// </summary>
		private IDisposable scheduleSubscription;
        private Picasso picasso;
		private ScheduleDetailAdapter scheduleDetailAdapter;
		private LinearLayoutManager linearManager;

		public static ScheduleDetailFragment NewInstance(long eventId, long scheduleId)
		{
			var bundle = new Bundle();
			bundle.PutLong(EventIdArgument, eventId);
			bundle.PutLong(ScheduleIdArgument, scheduleId);

			var fragment = new ScheduleDetailFragment {
				Arguments = bundle
			};

			return fragment;
		}

		[Inject]
        public void ProvideDependencies(Picasso picasso)
		{
            if (picasso == null) {
                throw new ArgumentNullException(nameof(picasso));
            }
            this.picasso = picasso;
        }

		public ScheduleDetailFragment()
		{
			// This fragment requires dependency injection.
			ServiceLocator.Inject(this);
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Each id is checked on its own: a missing bundle, a missing key or an explicit -1
			// throws an ArgumentNullException that names that key.
			eventId = -1;
			if (Arguments != null && Arguments.ContainsKey(EventIdArgument)) {
				eventId = Arguments.GetLong(EventIdArgument);
			}
			if (eventId == -1) {
				throw new ArgumentNullException(EventIdArgument);
			}

			scheduleId = -1;
			if (Arguments != null && Arguments.ContainsKey(ScheduleIdArgument)) {
				scheduleId = Arguments.GetLong(ScheduleIdArgument);
			}
			if (scheduleId == -1) {
				throw new ArgumentNullException(ScheduleIdArgument);
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			if (scheduleSubscription != null) {
				scheduleSubscription.Dispose();
			}
		}

		public override void OnAttach(Context context)
		{
			base.OnAttach(context);

			// The cast yields null for any activity that does not implement the interface, so the
			// fragment fails at attach time rather than in OnViewCreated.
			host = context as IScheduleFragmentHost;
			if (host == null) {
				throw new InvalidOperationException(string.Format("This fragment must be attached to a {0} implementation", nameof(IScheduleFragmentHost)));
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.fragment_schedule_detail, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// Inject views
			Cheeseknife.Inject(this, view);

			// Assign LayoutManager for RecyclerView
			linearManager = new LinearLayoutManager(Activity);
			linearManager.Orientation = LinearLayoutManager.Vertical;
			// With StackFromEnd false, the list fills from the top rather than being anchored to
			// the bottom.
			linearManager.StackFromEnd = false;
			detailView.SetLayoutManager(linearManager);

			// Setup RecyclerView adapter
			scheduleDetailAdapter = new ScheduleDetailAdapter(Activity, picasso);
			detailView.SetAdapter(scheduleDetailAdapter);
			// Selections pass through TalkSelected, which drops talks without details.
			scheduleDetailAdapter.TalkSelected += TalkSelected;

			// Retrieve instance of worker fragment
			workerFragment = host.WorkerFragmentDetail;

			// Load observable schedule
            LoadSchedule();
		}

		private void LoadSchedule()
		{
			// Loading state; the submarine view is hidden here because OnDetailError may have
			// shown it on an earlier attempt.
			errorContainer.Visibility = ViewStates.Gone;
			detailView.Visibility     = ViewStates.Gone;
			loaderContainer.Visibility  = ViewStates.Visible;
			submarineContainer.Visibility = ViewStates.Gone;

			if (scheduleSubscription != null) {
				scheduleSubscription.Dispose();
			}

			// Clearing keeps a retry from adding the talks again on top of those from the failed
			// attempt.
			scheduleDetailAdapter.ClearTalks();

			var observable = workerFragment.GetScheduleDetail(eventId, scheduleId);
			// Rx delivers either the error callback or the completion callback, never both, after
			// any talks.
			scheduleSubscription = observable.Subscribe(OnDetailArrived, OnDetailError, OnDetailLoadComplete);
		}

		private void OnDetailArrived(TalkOverview talk)
		{
			scheduleDetailAdapter.AddATalk(talk);
		}

        private void OnDetailError(Exception ex)
        {
            // When no talk arrived before the error, the submarine view is shown as well.
            if (scheduleDetailAdapter.ItemCount == 0)
            {
                submarineContainer.Visibility = ViewStates.Visible;
                errorMessageLabel.Text = GetString(Resource.String.no_schedule_available);
                errorActionLabel.Text = GetString(Resource.String.no_schedule_available);
                errorMessageLabel.Visibility = ViewStates.Visible;
                errorActionLabel.Visibility = ViewStates.Visible;
            }

			// In every case the screen ends with the error container showing the generic message
			// and a retry button, with the list and loader hidden.
			errorMessageLabel.Text = GetString(Resource.String.error_generic_api_service);
			errorActionLabel.Text = GetString(Resource.String.generic_action_retry);
			errorActionLabel.Visibility = ViewStates.Visible;
			errorContainer.Visibility = ViewStates.Visible;
			detailView.Visibility     = ViewStates.Gone;

			loaderContainer.Visibility  = ViewStates.Gone;

		}

		/// <summary>
		/// The list is shown whatever its item count, so a completed empty load shows an empty
		/// list.
		/// </summary>
		private void OnDetailLoadComplete()
		{
			errorContainer.Visibility = ViewStates.Gone;
			detailView.Visibility     = ViewStates.Visible;

			loaderContainer.Visibility  = ViewStates.Gone;
		}

		/// <summary>
		/// Cheeseknife binds this handler to the error_action button when the views are injected in
		/// OnViewCreated.
		/// </summary>
		[InjectOnClick(Resource.Id.error_action)]
		private void OnErrorButtonClicked(object source, EventArgs args)
		{
			LoadSchedule();
		}

		private void TalkSelected(object sender, TalkOverview selectedTalk)
		{
			// Talks without details are ignored, so tapping them does nothing.
			if (!selectedTalk.HasDetails) {
				return;
			}

			host.ShowTalkDetails(selectedTalk);
		}
	}
}
