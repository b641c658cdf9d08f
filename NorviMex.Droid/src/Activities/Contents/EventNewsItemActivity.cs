/*
 * Shows one news item: its summary through a news item view holder, and its Markdown body rendered
 * as HTML in a web view. It can be started with the full item packed as a parcelable, which is
 * shown at once with no network work. It can also be started with just an id; then a worker
 * fragment under a fixed tag is found or added, subscribed to and asked to fetch. The loader, the
 * error panel and the content area are switched so that only one is visible, and the error panel's
 * button repeats the fetch.
 */
using System;
using System.Reactive.Subjects;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using MarkdownSharp;
using Ninject;
using Square.Picasso;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.ViewModels;
using NorviMex.Droid.WorkerFragments;
using AppCompatActivity = Android.Support.V7.App.AppCompatActivity;
using Fragment = Android.Support.V4.App.Fragment;
using Picasso = Square.Picasso.Picasso;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace NorviMex.Droid.Activities.Contents
{
    [Activity]
    public class EventNewsItemActivity : AppCompatActivity
    {
        #region Intent Arguments

        /// <summary>
        /// Two alternative extras: the packed item wins, and the id is read only when the item is
        /// absent.
        /// </summary>
        public const string NewsItemArgument = "NewsItemArgument";
        public const string NewsItemIdArgument = "NewsItemIdArgument";

        #endregion

        #region Views

        [InjectView(Resource.Id.toolbar)] private Toolbar toolbar;

        [InjectView(Resource.Id.display_container)] private ViewGroup newsDisplayContainer;
        [InjectView(Resource.Id.content_view)] private WebView contentView;

        [InjectView(Resource.Id.loader_container)] private ViewGroup loaderContainer;
        [InjectView(Resource.Id.error_container)] private ViewGroup errorContainer;
        [InjectView(Resource.Id.error_message_label)] private TextView errorMessageLabel;
        [InjectView(Resource.Id.error_action_label)] private Button errorActionButton;

        #endregion

        private NewsItem newsItem;
        private long newsItemId;
        private NewsItemViewHolder overviewHolder;
        private Picasso picasso;
        private IDisposable newsItemSubscription;
        private EventContentsWorkerFragment workerFragment;

        /// <summary>
        /// The item is wrapped in ParcelableNewsItem so it can travel in the intent; OnCreate
        /// unpacks it again.
        /// </summary>
        public static Intent CreateIntent(Context caller, NewsItem newsItem)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }
            if (newsItem == null)
            {
                throw new ArgumentNullException(nameof(newsItem));
            }

            var packedItem = new ParcelableNewsItem(newsItem);

            Intent intent = new Intent(caller, typeof(EventNewsItemActivity));
            intent.PutExtra(NewsItemArgument, packedItem);
            return intent;
        }

        public static Intent CreateIntent(Context caller, long newsItemId)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }

            Intent intent = new Intent(caller, typeof(EventNewsItemActivity));
            intent.PutExtra(NewsItemIdArgument, newsItemId);
            return intent;
        }

        /// <summary>
        /// Injecting in the constructor makes picasso available before OnCreate builds the view
        /// holder.
        /// </summary>
        public EventNewsItemActivity()
        {
            ServiceLocator.Inject(this);
        }

        [Inject]
        public void ProvideDependencies(Picasso picasso)
        {
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }

            this.picasso = picasso;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.news_item);
            Cheeseknife.Inject(this);

            SetSupportActionBar(toolbar);
            this.SetTitle(Resource.String.NewsTitle);

            overviewHolder = new NewsItemViewHolder(newsDisplayContainer, picasso, this);
            // Here the holder only displays the item; interaction is switched off.
            overviewHolder.InteractionEnabled = false;

            // Display the passed data immediately if it is available
            if (Intent.HasExtra(NewsItemArgument))
            {
                var packedItem = (ParcelableNewsItem)Intent.GetParcelableExtra(NewsItemArgument);
                this.newsItem = packedItem.Unpack();
                this.newsItemId = newsItem.Id;
                OnNewsItemArrived(newsItem);
                // Showing the passed item returns early, so neither the worker fragment nor a
                // subscription is set up on this path.
                return;
            }
            else if (!Intent.HasExtra(NewsItemIdArgument))
            {
                // An intent carrying neither extra is rejected, so the 0 default below is never
                // used in place of a missing id.
                throw new ArgumentNullException(NewsItemIdArgument);
            }
            else
            {
                newsItemId = Intent.GetLongExtra(NewsItemIdArgument, 0);
            }

            workerFragment = (EventContentsWorkerFragment)SupportFragmentManager.FindFragmentByTag("workerFragment");
            if (workerFragment == null)
            {
                workerFragment = new EventContentsWorkerFragment();
                SupportFragmentManager.BeginTransaction().Add(workerFragment, "workerFragment").Commit();
            }

            newsItemSubscription = workerFragment.NewsItem.Subscribe(OnNewsItemArrived, OnNewsItemFetchError);

            // A restored activity only resubscribes and does not start a new fetch.
            if (savedInstanceState == null)
            {
                ReloadNewsItem();
            }
        }

        private void ReloadNewsItem()
        {
            loaderContainer.Visibility = ViewStates.Visible;
            errorContainer.Visibility = ViewStates.Gone;
            newsDisplayContainer.Visibility = ViewStates.Gone;
            workerFragment.FetchNewsItem(newsItemId);
        }

        /// <summary>
        /// A null result is rejected instead of being shown.
        /// </summary>
        private void OnNewsItemArrived(NewsItem newNewsItem)
        {
            if (newNewsItem == null)
            {
                throw new ArgumentNullException(nameof(newNewsItem));
            }

            loaderContainer.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Gone;
            newsDisplayContainer.Visibility = ViewStates.Visible;

            // The headline becomes the screen title, replacing the generic title set in OnCreate.
            this.Title = newNewsItem.Headline;
            newsItem = newNewsItem;
            overviewHolder.BindToItem(newsItem);

            // The body is Markdown. It is converted to HTML and prefixed with an inline style
            // sheet that keeps the page background transparent, removes margins, sets the font,
            // and scales images down to the page width.
            var markdownProcessor = new Markdown();
            var htmlContent = markdownProcessor.Transform(newsItem.Content);
            htmlContent = "<style>body{background-color: transparent; margin:0; padding: 0; font-family: \"HelveticaNeue-UltraLight\", \"Segoe UI\", \"Roboto Light\", sans-serif;}img{display: inline; height: auto; max-width: 100%;}</style>" + htmlContent;

            // The encoding is given both in the settings and in the MIME type, so the page is
            // decoded as UTF-8.
            contentView.Settings.DefaultTextEncodingName = "utf-8";
            contentView.LoadData(htmlContent, "text/html;charset=utf-8", "utf-8");
            // A transparent web view matches the transparent body style, so the layout's own
            // background shows through.
            contentView.SetBackgroundColor(Color.Transparent);
        }

        private void OnNewsItemFetchError(Exception ex)
        {
            errorMessageLabel.Text = GetString(Resource.String.GenericErrorMessage);
            errorActionButton.Text = GetString(Resource.String.ErrorRetryAction);

            loaderContainer.Visibility = ViewStates.Gone;
            errorContainer.Visibility = ViewStates.Visible;
            newsDisplayContainer.Visibility = ViewStates.Gone;

            // The subscription that received the error has ended, so a new one is taken to receive
            // the retry's result.
            if (newsItemSubscription != null)
            {
                newsItemSubscription.Dispose();
            }
            newsItemSubscription = workerFragment.NewsItem.Subscribe(OnNewsItemArrived, OnNewsItemFetchError);
        }

        [InjectOnClick(Resource.Id.error_action_label)]
        public void OnErrorActionClicked(object source, EventArgs args)
        {
            ReloadNewsItem();
        }

        protected override void OnDestroy()
        {
            // The subscription is disposed and cleared before the base call, which stops callbacks
            // to this destroyed activity.
            if (newsItemSubscription != null)
            {
                newsItemSubscription.Dispose();
                newsItemSubscription = null;
            }
            base.OnDestroy();
        }
    }
}
