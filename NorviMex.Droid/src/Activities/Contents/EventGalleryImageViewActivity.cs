/*
 * Shows one remote image full screen with zoom, after first downloading it into a local cache
 * file. The activity reads the URL and an optional description from its intent. It then asks a
 * headless worker fragment, kept across configuration changes, for an observable of the cached
 * file path, so a recreated activity is handed the same download instead of starting another. When
 * the path arrives it is loaded into the zoomable view as a file URI; on failure the activity asks
 * again a bounded number of times. The activity's only link to the worker is that subscription,
 * which is disposed on destroy.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using DaveMorrissey.Labs.SubscaleView;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Droid.Configuration;
using AppCompatActivity = Android.Support.V7.App.AppCompatActivity;
using Fragment = Android.Support.V4.App.Fragment;

namespace NorviMex.Droid.Activities.Contents
{
    /// <summary>
    /// Displays a single gallery image in high resolution, and supports pinch-to-zoom
    /// </summary>
    [Activity(Theme = "@style/Theme.AppCompat.Light.NoActionBar.FullScreen")]
    public class EventGalleryImageViewActivity : AppCompatActivity
    {
        #region Intent Arguments

        /// <summary>
        /// Intent extra keys; MakeIntent writes them and OnCreate reads them back, so both sides
        /// must use these same constants.
        /// </summary>
        public const string ImageFileUrlArgument = "ImageFileUrlArgument";
        public const string ImageDescriptionArgument = "ImageDescriptionArgument";

        #endregion

        #region Views

        [InjectView(Resource.Id.full_screen_image_view)] private SubsamplingScaleImageView imageView;
        [InjectView(Resource.Id.description_image)] private TextView descriptionImage;

        #endregion

        private string imageFileUrl;
        private string imageDescription;

        private WorkerFragment workerFragment;
        private IDisposable downloadSubscription;

        /// <summary>
        /// A download that keeps failing is tried again this many times, then given up.
        /// </summary>
        private const int MaxDownloadRetries = 3;
        private int downloadRetries;

        /// <summary>
        /// Builds the launch intent. Only the URL is required; the description is passed through as
        /// given and ends up in the description label.
        /// </summary>
        public static Intent MakeIntent(Context caller, string imageFileUrl, string description)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }
            if (string.IsNullOrEmpty(imageFileUrl))
            {
                throw new ArgumentNullException(nameof(imageFileUrl));
            }

            var intent = new Intent(caller, typeof(EventGalleryImageViewActivity));
            intent.PutExtra(ImageFileUrlArgument, imageFileUrl);
            intent.PutExtra(ImageDescriptionArgument, description);
            return intent;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The URL is only read when the extra exists; otherwise the field stays null and the
            // check below throws, so a launch without the URL extra fails at once.
            if (Intent.HasExtra(ImageFileUrlArgument))
            {
                this.imageFileUrl = this.Intent.GetStringExtra(ImageFileUrlArgument);
                this.imageDescription = this.Intent.GetStringExtra(ImageDescriptionArgument);
            }
            if (string.IsNullOrEmpty(this.imageFileUrl))
            {
                throw new ArgumentNullException(ImageFileUrlArgument);
            }

            SetContentView(Resource.Layout.event_gallery_image_view);
            // Views are bound only after SetContentView, because the bindings look the ids up in
            // the inflated layout.
            Cheeseknife.Inject(this);

            descriptionImage.Text = imageDescription;

            // If the layout is recreated by the OS, the worker fragment will still exist and prevent the re-fetch of the
            // resources which have already been received
            workerFragment = SupportFragmentManager.FindFragmentByTag("workerFragment") as WorkerFragment;
            // Only the first creation adds the fragment; a recreated activity finds the kept
            // instance under the same tag.
            if (workerFragment == null)
            {
                workerFragment = new WorkerFragment();
                SupportFragmentManager.BeginTransaction()
                    .Add(workerFragment, "workerFragment")
                    .Commit();
            }

            FetchFileIntoLocalCache();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Drops the activity's subscription so callbacks no longer reach a destroyed activity;
            // the worker's own subscription keeps the shared download connected.
            DisposeSubscription();
        }

        private void FetchFileIntoLocalCache()
        {
            // Any earlier subscription is released first, so a retry never leaves two handlers
            // attached.
            DisposeSubscription();

            var remoteFileStream = workerFragment.GetRemoteFileIntoCache(this.imageFileUrl);
            downloadSubscription = remoteFileStream.Subscribe(OnFileDownloadComplete, OnFileDownloadError);
        }

        private void DisposeSubscription()
        {
            if (downloadSubscription != null)
            {
                downloadSubscription.Dispose();
                downloadSubscription = null;
            }
        }

        private void OnFileDownloadComplete(string localFilePath)
        {
            var localFileUri = Android.Net.Uri.Parse("file://" + localFilePath);
            imageView.SetImage(ImageSource.InvokeUri(localFileUri));
        }

        /// <summary>
        /// Retries straight away, up to MaxDownloadRetries times. The worker cleared its failed
        /// observable, so this call starts a fresh request instead of replaying the error.
        /// </summary>
        private void OnFileDownloadError(Exception ex)
        {
            // The counter is compared before it is incremented, so values 0, 1 and 2 retry and the
            // fourth failure stops: one first attempt plus three retries. The counter lives on the
            // activity instance and is not reset here.
            if (downloadRetries++ < MaxDownloadRetries)
                FetchFileIntoLocalCache();
        }

        #region Inner Classes

        /// <summary>
        /// Takes care of fetching files in the background and caching them locally.
        /// </summary>
        private class WorkerFragment : Fragment
        {
            /// <summary>
            /// Set by ProvideDependencies during construction and used for every download.
            /// </summary>
            private IHttpRequestProcessor httpRequestProcessor;

            /// <summary>
            /// Together these remember the last requested URL and its shared observable, so a
            /// repeated request for the same URL, such as one from a recreated activity, reuses it
            /// instead of downloading again.
            /// </summary>
            private string currentFileLocation;
            private IObservable<string> currentObservable;

            [Inject]
            public void ProvideDependencies(IHttpRequestProcessor httpRequestProcessor)
            {
                if (httpRequestProcessor == null)
                {
                    throw new ArgumentNullException(nameof(httpRequestProcessor));
                }

                this.httpRequestProcessor = httpRequestProcessor;
            }

            /// <summary>
            /// Injection runs in the constructor so httpRequestProcessor is set before any download
            /// can be requested.
            /// </summary>
            public WorkerFragment()
            {
                ServiceLocator.Inject(this);
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                // Keeps this instance, and with it the cached observable, across recreation of the
                // host activity.
                RetainInstance = true;
            }

            /// <summary>
            /// Fires an http request and stores it in the local cache directory
            /// </summary>
            public IObservable<string> GetRemoteFileIntoCache(string remoteFileLocation)
            {
                // Reuse needs both a matching URL and an observable that has not been cleared by a
                // failure.
                if (currentFileLocation == remoteFileLocation && currentObservable != null)
                {
                    return currentObservable;
                }

                this.currentFileLocation = remoteFileLocation;
                // Replay hands a late subscriber the path already produced, RefCount connects on
                // the first subscription, and ObserveOn delivers results on the application's
                // synchronization context so callers can touch views.
                this.currentObservable =
                    GetRemoteFileIntoCacheAsync(remoteFileLocation)
                        .ToObservable()
                        .Replay()
                        .RefCount()
                        .ObserveOn(Application.SynchronizationContext);

                /* 
                 * Do not remove this RefCount Subscription....! If we don't have at least one subscription to this
                 * observable, RefCount will trigger an complete disconnect and start over.
                 */
                currentObservable.Subscribe((localPath) => {}, (error) => { currentObservable = null; });
                return this.currentObservable;
            }

            private async Task<string> GetRemoteFileIntoCacheAsync(string remoteFileLocation)
            {
                // The file name is the URL's hash code, inside an images folder under the app
                // cache directory; CreateDirectory does nothing when the folder already exists.
                var localDirectory = Path.Combine(this.Context.CacheDir.AbsolutePath, "images");
                var fileName = remoteFileLocation.GetHashCode().ToString();
                var localFilePath = Path.Combine(localDirectory, fileName);
                Directory.CreateDirectory(localDirectory);

                // A file already present under that name is returned with no network request.
                if (File.Exists(localFilePath))
                {
                    return localFilePath;
                }

                var httpRequest = new HttpRequestMessage(HttpMethod.Get, remoteFileLocation);
                var response = await httpRequestProcessor.SendHTTPRequestAsync(httpRequest);
                // A non-success status throws here, before any file is created, so the observable
                // reports an error.
                response.EnsureSuccessStatusCode();

                // If copying fails, the partial file is deleted before rethrowing, so the
                // File.Exists check above is not left with an incomplete download.
                var localFileStream = File.Create(localFilePath);
                try
                {
                    using (localFileStream)
                    {
                        await response.Content.CopyToAsync(localFileStream);
                    }
                }
                catch
                {
                    File.Delete(localFilePath);
                    throw;
                }

                return localFilePath;
            }
        }

        #endregion
    }
}
