/*
 * Shows the recommended exhibitors of one event in a list without advertisements. It reads the
 * event id from the arguments and takes the shared worker fragment from the host through
 * IExhibitorFragmentCallbacks. It then subscribes to the worker's RecommendedExhibitors stream
 * before asking the worker to fetch. The arrival handler switches between the loader, list and
 * error views, and detail and interest requests from the adapter are passed to the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using Square.Picasso;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Exhibitors
{
	public class RecommendedExhibitorsFragment : Fragment
	{
		/// <summary>
		/// Key of the event id in the arguments bundle. NewInstance writes it, and OnCreate
		/// requires it.
		/// </summary>
		public const string EventIdArgument = "EventIdArgument";

		long eventId;
		IExhibitorFragmentCallbacks callbacks;
		ExhibitorsWorkerFragment workerFragment;
		/// <summary>
		/// The single stream subscription. It is replaced on each view creation and disposed in
		/// OnDestroy.
		/// </summary>
		IDisposable recommendedExhibitorsSubscription;
		[InjectView(Resource.Id.loader)]
		View loaderContainer;
		[InjectView(Resource.Id.state_container)]
		View errorContainer;
		[InjectView(Resource.Id.state_text)]
		TextView errorTextView;
		[InjectView(Resource.Id.state_primary_action)]
		TextView errorActionText;
		[InjectView(Resource.Id.exhibitors_list_view)]
		RecyclerView exhibitorsListView;
		Picasso picasso;
		ExhibitorsAdapter exhibitorsAdapter;

		public static RecommendedExhibitorsFragment NewInstance(long eventId)
		{
			var arguments = new Bundle();
			arguments.PutLong(EventIdArgument, eventId);

			return new RecommendedExhibitorsFragment {Arguments = arguments};
		}

		[Inject]
		public void ProvideDependencies(Picasso picasso)
		{
			if (picasso == null)
				throw new ArgumentNullException(nameof(picasso));

			this.picasso = picasso;
		}

		public RecommendedExhibitorsFragment()
		{
			ServiceLocator.Inject(this);
		}

		public override void OnAttach(Context context)
		{
			base.OnAttach(context);
			// The host must implement the callbacks interface. The worker obtained here is used by
			// OnViewCreated, which runs after attach.
			callbacks = context as IExhibitorFragmentCallbacks;
			if (callbacks == null)
			{
				throw new InvalidOperationException(
					$"Cannot attach to a context that does not implement {nameof(IExhibitorFragmentCallbacks)}");
			}
			workerFragment = callbacks.GetExhibitorsWorkerFragment();
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Fails early when the fragment was not built through NewInstance.
			if (Arguments == null || !Arguments.ContainsKey(EventIdArgument))
				throw new ArgumentNullException(EventIdArgument);

			eventId = Arguments.GetLong(EventIdArgument);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			recommendedExhibitorsSubscription?.Dispose();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.exhibitors_list_section, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			Cheeseknife.Inject(this, view);
			errorActionText.Visibility = ViewStates.Gone;
			// AdvertisingStrategy.None and the lack of any advertisement subscription keep this
			// list free of advertisements.
			exhibitorsAdapter = new ExhibitorsAdapter(Activity, picasso, workerFragment.FlagIconCache,
				ExhibitorsAdapter.AdvertisingStrategy.None);
			exhibitorsListView.SetLayoutManager(new LinearLayoutManager(Activity));
			exhibitorsListView.SetAdapter(exhibitorsAdapter);
			exhibitorsAdapter.ExhibitorDetailsRequested += OnExhibitorsDetailRequested;
			exhibitorsAdapter.UserInterestToggleRequested += OnUserInterestToggleRequested;

			// The subscription is made before the fetch starts, so a result that arrives right
			// away is not missed. If the view is created again, the earlier subscription is
			// disposed first.
			recommendedExhibitorsSubscription?.Dispose();
			recommendedExhibitorsSubscription = workerFragment.RecommendedExhibitors.Subscribe(OnExhibitorsArrived);
			FetchExhibitors();
		}

		void OnExhibitorsDetailRequested(object sender, Exhibitor exhibitor)
		{
			callbacks.OnExhibitorDetailsRequested(exhibitor);
		}

		void OnUserInterestToggleRequested(object sender, Exhibitor exhibitor)
		{
			callbacks.OnExhibitorInterestToggleRequested(exhibitor);
		}

		/// <summary>
		/// The view stays in the loading state until the stream delivers a result to
		/// OnExhibitorsArrived.
		/// </summary>
		void FetchExhibitors()
		{
			loaderContainer.Visibility = ViewStates.Visible;
			errorContainer.Visibility = ViewStates.Gone;
			exhibitorsListView.Visibility = ViewStates.Gone;

			workerFragment.FetchRecommendedExhibitors(eventId);
		}

		/// <summary>
		/// Null and empty results show the same general error message, since this screen has no
		/// filters. A non-empty list replaces the adapter's contents.
		/// </summary>
		void OnExhibitorsArrived(IEnumerable<Exhibitor> exhibitors)
		{
			if (exhibitors == null || !exhibitors.Any())
			{
				loaderContainer.Visibility = ViewStates.Gone;
				errorContainer.Visibility = ViewStates.Visible;
				exhibitorsListView.Visibility = ViewStates.Gone;
				errorTextView.Text = GetString(Resource.String.exhibitors_no_exhibitors_error);
				return;
			}

			loaderContainer.Visibility = ViewStates.Gone;
			errorContainer.Visibility = ViewStates.Gone;
			exhibitorsListView.Visibility = ViewStates.Visible;
			exhibitorsAdapter.SwapExhibitors(exhibitors);
		}
	}
}
