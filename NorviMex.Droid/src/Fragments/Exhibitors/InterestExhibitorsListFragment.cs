/*
 * Lists the exhibitors of one event that the user has marked as interesting, fed by an observable
 * stream on a worker fragment that the host activity supplies. OnViewCreated builds the adapter,
 * subscribes to InterestExhibitors, asks the worker to fetch and shows a loader. Each pushed
 * exhibitor is added to or removed from the adapter according to HasUserInterest, and a null item
 * or an emptied list switches to the empty view. Detail and interest-toggle taps are forwarded to
 * the host through IExhibitorFragmentCallbacks.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Exhibitors
{
    public class InterestExhibitorsListFragment : Fragment
    {
        public const string EventIdArgument = "EventIdArgument";

        private long eventId;

        private IExhibitorFragmentCallbacks callbacks;
        private ExhibitorsWorkerFragment workerFragment;
        private IDisposable interestExhibitorsSubscription;

        [InjectView(Resource.Id.exhibitors_loading_container)]
        private View loaderContainer;

        [InjectView(Resource.Id.error_container)]
        private View errorContainer;
        [InjectView(Resource.Id.error_image_view)]
        private ImageView errorImageView;
        [InjectView(Resource.Id.error_text_view)]
        private TextView errorTextView;
        [InjectView(Resource.Id.error_action_text)]
        private TextView errorActionText;

        [InjectView(Resource.Id.exhibitors_list_view)]
        private RecyclerView exhibitorsListView;

        private Square.Picasso.Picasso picasso;
        private ExhibitorsAdapter exhibitorsAdapter;

        /// <summary>
        /// Method-injection point marked for Ninject; a null Picasso instance throws.
        /// </summary>
        [Ninject.Inject]
        public void ProvideDependencies(Square.Picasso.Picasso picasso)
        {
            if (picasso == null) { throw new ArgumentNullException(nameof(picasso)); }
            this.picasso = picasso;
        }

        public static InterestExhibitorsListFragment NewInstance(long eventId)
        {
            Bundle argumentsBundle = new Bundle();
            argumentsBundle.PutLong(EventIdArgument, eventId);

            InterestExhibitorsListFragment fragment = new InterestExhibitorsListFragment();
            fragment.Arguments = argumentsBundle;

            return fragment;
        }

        public InterestExhibitorsListFragment() : base()
        {
            // Dependencies are requested during construction, before any lifecycle callback runs.
            ServiceLocator.Inject(this);
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // The host must implement the callbacks and supply the worker fragment. OnViewCreated
            // relies on workerFragment having been set here.
            callbacks = context as IExhibitorFragmentCallbacks;
            if (callbacks == null)
            {
                throw new InvalidOperationException("Cannot attach to a context that does not implement IExhibitorFragmentCallbacks");
            }

            this.workerFragment = callbacks.GetExhibitorsWorkerFragment();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // ContainsKey is checked because Bundle.GetLong returns 0 for a missing key, which
            // would pass silently as an event ID.
            if (this.Arguments == null || !this.Arguments.ContainsKey(EventIdArgument))
            {
                throw new ArgumentNullException(EventIdArgument);
            }
            this.eventId = Arguments.GetLong(EventIdArgument);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            // The subscription is made in OnViewCreated, replacing any earlier one, and the last one
            // is released here, so it stays alive until the fragment itself is destroyed.
            interestExhibitorsSubscription?.Dispose();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.exhibitor_list, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            Cheeseknife.Inject(this, view);

            // The empty view reuses the error container, so its action text is hidden.
            errorActionText.Visibility = ViewStates.Gone;

            exhibitorsAdapter = new ExhibitorsAdapter(Activity, picasso,
                workerFragment.FlagIconCache, ExhibitorsAdapter.AdvertisingStrategy.None);

            exhibitorsListView.SetLayoutManager(new LinearLayoutManager(Activity));
            exhibitorsListView.SetAdapter(exhibitorsAdapter);
            exhibitorsAdapter.ExhibitorDetailsRequested += OnExhibitorsDetailRequested;
            exhibitorsAdapter.UserInterestToggleRequested += OnUserInterestToggleRequested;

            // Disposing the previous subscription first keeps a single subscription when the view
            // is recreated while the fragment lives on.
            interestExhibitorsSubscription?.Dispose();
            interestExhibitorsSubscription = workerFragment.InterestExhibitors.Subscribe(OnExhibitorInterestChanged);

            FetchExhibitors();
        }

        private void OnExhibitorsDetailRequested(object sender, Exhibitor exhibitor)
        {
            callbacks.OnExhibitorDetailsRequested(exhibitor);
        }
        private void OnUserInterestToggleRequested(object sender, Exhibitor exhibitor)
        {
            callbacks.OnExhibitorInterestToggleRequested(exhibitor);
        }

        private void FetchExhibitors()
        {
            loaderContainer.Visibility = ViewStates.Visible;
            errorContainer.Visibility = ViewStates.Gone;
            exhibitorsListView.Visibility = ViewStates.Gone;

            workerFragment.FetchInterestExhibitors(eventId);
        }
        private void OnExhibitorInterestChanged(Exhibitor exhibitor)
        {
            // A null item is shown as the empty state without touching the adapter.
            if (exhibitor == null)
            {
                ShowEmptyView();
                return;
            }

            loaderContainer.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Gone;
            exhibitorsListView.Visibility = ViewStates.Visible;

            // Updates are incremental. HasUserInterest true adds the exhibitor and false removes
            // it, so the list follows interest toggles made anywhere that pushes to the stream.
            if (exhibitor.HasUserInterest)
            {
                exhibitorsAdapter.AddExhibitor(exhibitor);
            }
            else
            {
                exhibitorsAdapter.RemoveExhibitor(exhibitor);
            }

            // Removing the last exhibitor switches to the empty view.
            if (!exhibitorsAdapter.Exhibitors.Any())
            {
                ShowEmptyView();
            }
        }

        /// <summary>
        /// Reuses the error container with the no-favourites message and a favourite icon, hiding
        /// the loader and the list.
        /// </summary>
        private void ShowEmptyView()
        {
            loaderContainer.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Visible;
            exhibitorsListView.Visibility = ViewStates.Gone;
            errorImageView.Visibility = ViewStates.Visible;
            errorTextView.Text = GetString(Resource.String.exhibitor_no_favourites);
            errorImageView.SetImageResource(Resource.Drawable.ic_favorite_black_48dp);
        }
    }
}
