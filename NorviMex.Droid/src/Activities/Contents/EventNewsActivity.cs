/*
 * Lists the news of one event and opens a chosen item in its own screen. The event id comes from
 * the intent, and loading is handed to a worker fragment that is found or added under a fixed tag.
 * The activity subscribes to the worker's NewsItems stream and separately asks it to fetch. Each
 * result decides which one of three areas is visible: the list, a loader, or an error panel whose
 * button restarts the fetch. A fetch is requested only on first creation, not when restoring from
 * saved state.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using OrangeGangsters.Swipy.Interfaces;
using Square.Picasso;
using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;
using AppCompatActivity = Android.Support.V7.App.AppCompatActivity;
using Fragment = Android.Support.V4.App.Fragment;
using Picasso = Square.Picasso.Picasso;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace NorviMex.Droid.Activities.Contents
{
    [Activity(Label = "@string/News")]
    public class EventNewsActivity : AppCompatActivity
    {
        #region Intent Arguments

        /// <summary>
        /// Intent extra key for the event id; NewIntent writes it and OnCreate requires it.
        /// </summary>
        public const string EventIdArgument = "EventIdArgument";

        #endregion

        #region Views

        [InjectView(Resource.Id.toolbar)] private Toolbar toolbar;
        [InjectView(Resource.Id.news_list)] private RecyclerView newsListView;

        [InjectView(Resource.Id.loader_container)] private ViewGroup loaderContainer;
        [InjectView(Resource.Id.error_container)] private ViewGroup errorContainer;
        [InjectView(Resource.Id.error_message_label)] private TextView errorMessageLabel;
        [InjectView(Resource.Id.error_action_label)] private Button errorActionLabel;

        #endregion

        private long eventId;
        private NewsAdapter newsAdapter;
        private EventContentsWorkerFragment workerFragment;
        private Picasso picasso;
        private IDisposable newsItemsSubscription;

        /// <summary>
        /// Receives the Picasso instance that OnCreate later hands to the news adapter.
        /// </summary>
        [Inject]
        public void ProvideDependencies(Picasso picasso, IDateTimeZoneConverter dateTimeZoneConverter)
        {
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }

            this.picasso = picasso;
        }

        public static Intent NewIntent(Context caller, long eventId)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }

            Intent intent = new Intent(caller, typeof(EventNewsActivity));
            intent.PutExtra(EventIdArgument, eventId);
            return intent;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A missing id is rejected at once; without this check GetLongExtra below would fall
            // back to 0.
            if (!Intent.HasExtra(EventIdArgument))
            {
                throw new ArgumentNullException(EventIdArgument);
            }

            SetContentView(Resource.Layout.news_list);
            Cheeseknife.Inject(this);
            // Injection must run before the adapter is built below, since the adapter needs
            // picasso.
            ServiceLocator.Inject(this);

            SetSupportActionBar(toolbar);

            eventId = Intent.GetLongExtra(EventIdArgument, 0);

            newsAdapter = new NewsAdapter(this, picasso);
            newsAdapter.NewsItemSelected += OnNewsItemSelected;
            newsListView.SetLayoutManager(new LinearLayoutManager(this));
            newsListView.SetAdapter(newsAdapter);

            // When the activity is recreated, a worker fragment already registered under this tag
            // is reused; otherwise a new one is added.
            workerFragment = (EventContentsWorkerFragment) SupportFragmentManager.FindFragmentByTag("workerFragment");
            if (workerFragment == null)
            {
                workerFragment = new EventContentsWorkerFragment();
                SupportFragmentManager.BeginTransaction().Add(workerFragment, "workerFragment").Commit();
            }

            // The subscription is made on every creation, restored or not, so the worker's results
            // reach the current activity instance.
            newsItemsSubscription = workerFragment.NewsItems.Subscribe(OnNewsArrived, OnNewsFetchError);

            // On a restore no new request is made; what is shown then depends on what the worker's
            // stream delivers to the new subscription.
            if (savedInstanceState == null)
            {
                ReloadNews();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (newsItemsSubscription != null)
            {
                newsItemsSubscription.Dispose();
            }
        }

        /// <summary>
        /// Only the loader stays visible while the request runs; the result callbacks replace it
        /// later.
        /// </summary>
        private void ReloadNews()
        {
            newsListView.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Gone;
            loaderContainer.Visibility = ViewStates.Visible;
            workerFragment.FetchNews(eventId);
        }

        private void OnNewsArrived(System.Collections.Generic.IEnumerable<NewsItem> news)
        {
            newsAdapter.SwapNewsItems(news);

            // An empty result is not an error, but it reuses the error panel to show a no-news
            // message with the retry button hidden.
            if (!news.Any())
            {
                errorMessageLabel.Text = GetString(Resource.String.NoNewsAvailable);
                errorActionLabel.Visibility = ViewStates.Gone;

                newsListView.Visibility = ViewStates.Gone;
                loaderContainer.Visibility = ViewStates.Gone;
                errorContainer.Visibility = ViewStates.Visible;
            }
            else
            {
                newsListView.Visibility = ViewStates.Visible;
                errorContainer.Visibility = ViewStates.Gone;
                loaderContainer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Shows the generic error with a visible retry button and hides the list and the loader.
        /// </summary>
        private void OnNewsFetchError(Exception error)
        {
            errorMessageLabel.Text = GetString(Resource.String.GenericErrorMessage);
            errorActionLabel.Text = GetString(Resource.String.ErrorRetryAction);
            errorActionLabel.Visibility = ViewStates.Visible;

            errorContainer.Visibility = ViewStates.Visible;
            loaderContainer.Visibility = ViewStates.Gone;
            newsListView.Visibility = ViewStates.Gone;

            // An Rx subscription ends once it receives an error, so a fresh one is taken; without
            // it the result of a retry would not reach this activity.
            if (newsItemsSubscription != null)
            {
                newsItemsSubscription.Dispose();
            }
            newsItemsSubscription = workerFragment.NewsItems.Subscribe(OnNewsArrived, OnNewsFetchError);
        }

        /// <summary>
        /// Bound by Cheeseknife to the error panel's button; it runs the same loading path as the
        /// first load.
        /// </summary>
        [InjectOnClick(Resource.Id.error_action_label)]
        public void OnRetryButtonClicked(object source, EventArgs args)
        {
            ReloadNews();
        }

        /// <summary>
        /// Opens the detail screen with the whole item, so that screen can show it without fetching
        /// again.
        /// </summary>
        private void OnNewsItemSelected(object sender, NewsItem selectedNewsItem)
        {
            var intent = EventNewsItemActivity.CreateIntent(this, selectedNewsItem);
            this.StartActivity(intent);
        }
    }
}
