/*
 * Shows one album's images in a grid that grows page by page: the first page loads when the view
 * is created, and each swipe on the refresh layout asks for the next page. Pages come from a
 * FaultTolerantStream obtained from the host's GalleryDetailWorkerFragment, which carries data and
 * faults on two separate streams, each with its own subscription here. albumPagesStream and
 * lastDownloadedPage carry the paging state between FetchNextAlbumPage and OnAlbumPageArrived, and
 * both are reset whenever the view is built again. Errors and the end of the album produce a full
 * error view while the grid is empty, and only a snackbar once images are shown.
 */
using System;
using System.Linq;
using System.Reactive.Linq;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using Com.Lilarcor.Cheeseknife;

using Ninject;

using OrangeGangsters.Swipy;

using Square.Picasso;

using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;
using NorviMex.Droid.WorkerFragments.Observables;

namespace NorviMex.Droid.Fragments.Gallery
{
	public class GalleryFragment : Fragment
	{
        /// <summary>
        /// Bundle keys written by NewInstance and read back in OnCreate.
        /// </summary>
        private const string EventIdArgument = "EventIdArgument";
        private const string AlbumIdArgument = "AlbumIdArgument";

		/// <summary>
		/// Both ids stay -1 until OnCreate reads them from the arguments.
		/// </summary>
		private long eventId;
        private long albumId;

        private IGalleryDetailFragmentHost host;
		private GalleryDetailWorkerFragment workerFragment;

		[InjectView(Resource.Id.gallery_recycler)]
		private RecyclerView galleryView;
		[InjectView(Resource.Id.error_message_label)]
        private TextView errorMessageLabel;
        [InjectView(Resource.Id.gallery_error)]
        private View errorContainer;
		[InjectView(Resource.Id.loader_container)]
        private View loaderContainer;
        [InjectView(Resource.Id.gallery_swipe)]
        private SwipyRefreshLayout refreshLayout;

        /// <summary>
        /// One subscription per stream of albumPagesStream; both are created together in
        /// FetchNextAlbumPage and disposed together in OnViewCreated and OnDestroy.
        /// </summary>
        private IDisposable albumPagesSubscription;
        private IDisposable exceptionsSubscription;

        private Picasso picasso;
        private EventGalleryDetailAdapter galleryDetailAdapter;

        /// <summary>
        /// Null means the current view has no subscription yet, and FetchNextAlbumPage uses that to
        /// choose between subscribing and asking the worker for the next page.
        /// </summary>
        private FaultTolerantStream<AlbumImagesPage> albumPagesStream;
		/// <summary>
		/// Last page whose images reached the grid; its IsLast flag lets FetchNextAlbumPage stop
		/// without making a request. An empty last page is never stored here.
		/// </summary>
		private AlbumImagesPage lastDownloadedPage;

        public static GalleryFragment NewInstance(long eventId, long albumId)
        {
            var bundle = new Bundle();
            bundle.PutLong(EventIdArgument, eventId);
            bundle.PutLong(AlbumIdArgument, albumId);

            var fragment = new GalleryFragment {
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

        public GalleryFragment()
        {
            // This fragment requires dependency injection.
            ServiceLocator.Inject(this);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Both ids are read only when both keys exist; a bundle holding just one key leaves
            // both at -1.
            eventId = -1;
            albumId = -1;
            if (Arguments != null && Arguments.ContainsKey(EventIdArgument) && Arguments.ContainsKey(AlbumIdArgument)) {
                eventId = Arguments.GetLong(EventIdArgument);
                albumId = Arguments.GetLong(AlbumIdArgument);
            }
            if (eventId == -1 && albumId == 1) {
                throw new ArgumentNullException(EventIdArgument);
            }
        }

		public override void OnDestroy()
		{
			base.OnDestroy();

			if (albumPagesSubscription != null) {
				albumPagesSubscription.Dispose();
			}
			if (exceptionsSubscription != null) {
				exceptionsSubscription.Dispose();
			}
		}

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // The cast yields null for any activity that does not implement the interface, which
            // stops the fragment at attach time.
            host = context as IGalleryDetailFragmentHost;
            if (host == null) {
                throw new InvalidOperationException(string.Format("This fragment must be attached to a {0} implementation", nameof(IGalleryDetailFragmentHost)));
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_gallery2, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Inject views.
            Cheeseknife.Inject(this, view);

            // Setup the grid size.
            Point size = new Point();
            Activity.WindowManager.DefaultDisplay.GetSize(size);

            int screenWidth = size.X;
            // The span comes from its own integer resource, so this grid can use a different
            // column count from the album grid; for example, a 720 px width with a span of 4 gives
            // 180 px cells.
            int gridSpan    = Resources.GetInteger(Resource.Integer.gallery_grid_span_gallery);

            int itemSize = screenWidth / gridSpan;

            // Assign grid layout.
            var gridLayoutManager = new GridLayoutManager(Activity, gridSpan);
            galleryView.SetLayoutManager(gridLayoutManager);

            galleryDetailAdapter = new EventGalleryDetailAdapter(Activity, picasso, itemSize);
            galleryView.SetAdapter(galleryDetailAdapter);
            galleryDetailAdapter.AlbumImageSelected += OnAlbumImageSelected;

            // Each Refresh gesture on the SwipyRefreshLayout requests exactly one more page.
            refreshLayout.Refresh += OnMoreImagesRequested;

            // Retrieve instance of worker fragment.
            workerFragment = host.WorkerDetailFragment;

            // A view made again has an empty grid: subscribing again replays the pages received so
            // far into it, instead of fetching only the next one.
            albumPagesSubscription?.Dispose();
            exceptionsSubscription?.Dispose();
            // With both fields null, FetchNextAlbumPage passes its IsLast guard and takes the
            // subscribe branch.
            albumPagesStream = null;
            lastDownloadedPage = null;
            FetchNextAlbumPage();
        }

        private void OnAlbumImageSelected(object sender, AlbumImage selectedImage)
        {
            host.ShowImageDetails(selectedImage);
        }

        private void OnMoreImagesRequested(object sender, SwipyRefreshLayout.RefreshEventArgs e)
        {
            FetchNextAlbumPage();
        }

        /// <summary>
        /// On the first call for a view this subscribes to the data and fault streams; after that it
        /// only asks the worker fragment for the next page.
        /// </summary>
        private void FetchNextAlbumPage()
        {
			// For example, once a page with images and IsLast set has been shown, a swipe ends
			// here: a snackbar appears, the spinner stops and no request is made.
			if (lastDownloadedPage != null && lastDownloadedPage.IsLast) {
                // We fetched last page.
                Snackbar.Make(refreshLayout, Resource.String.no_more_to_load, Snackbar.LengthShort).Show();
				refreshLayout.Refreshing = false;
				return;
			}

            if (albumPagesStream == null) {
                // GetAlbumPagesStream is called only here, once per created view.
                albumPagesStream = workerFragment.GetAlbumPagesStream(eventId, albumId);

                albumPagesSubscription = albumPagesStream.DataStream.Subscribe(OnAlbumPageArrived);
                exceptionsSubscription = albumPagesStream.FaultsStream.Subscribe(OnAlbumPageDownloadError);
            } else {
                // Later calls keep the existing subscriptions; the requested page arrives through
                // OnAlbumPageArrived, or a fault through OnAlbumPageDownloadError.
                workerFragment.FetchNextAlbumPage();
            }

            // The full-screen loader appears only while the grid is empty; once images are shown,
            // the swipe spinner is the only sign of progress.
            if (!galleryDetailAdapter.Any()) {
                errorContainer.Visibility = ViewStates.Gone;
                refreshLayout.Visibility = ViewStates.Gone;
                loaderContainer.Visibility = ViewStates.Visible;
            }
        }

        private void OnAlbumPageArrived(AlbumImagesPage albumImagesPage)
        {
            // A null page is ignored and leaves the spinner and the containers as they were.
            if (albumImagesPage == null) {
                return;
            }

            // An empty last page means nothing more to show: with an empty grid the "no such
            // gallery" error view replaces everything, otherwise a snackbar appears. In both cases
            // lastDownloadedPage keeps the previous page.
            if (albumImagesPage.IsLast && !albumImagesPage.Images.Any()) {
                // We fetched last page.
                if(!galleryDetailAdapter.Any()) {
                    errorMessageLabel.Text = GetString(Resource.String.no_such_gallery_data);
                    errorContainer.Visibility = ViewStates.Visible;
                    refreshLayout.Visibility = ViewStates.Gone;
                    loaderContainer.Visibility = ViewStates.Gone;
				} else {
					Snackbar.Make(refreshLayout, Resource.String.no_more_to_load, Snackbar.LengthShort).Show();
				}
                refreshLayout.Refreshing = false;
                return;
            }

            // The first page with images swaps the loader or error view for the grid; later pages
            // skip this because the layout is already visible.
            if (refreshLayout.Visibility != ViewStates.Visible) {
                errorContainer.Visibility = ViewStates.Gone;
                refreshLayout.Visibility = ViewStates.Visible;
                loaderContainer.Visibility = ViewStates.Gone;
            }

            foreach (var image in albumImagesPage.Images) {
				galleryDetailAdapter.AddImage(image);
            }

			// Stored after the images are added, so the IsLast flag of a non-empty last page stops
			// the next swipe in FetchNextAlbumPage.
			lastDownloadedPage = albumImagesPage;
            refreshLayout.Refreshing = false;

            // Moves the grid 150 pixels down so the newly appended rows start to come into view.
            galleryView.SmoothScrollBy(0, 150);
        }

        private void OnAlbumPageDownloadError(Exception ex)
        {
            // A null fault is ignored, and the spinner keeps running.
            if (ex == null) {
                return;
            }

            // The spinner is stopped in both branches so the user can swipe to try again.
            refreshLayout.Refreshing = false;

            // With nothing loaded, the full error view replaces the loader; otherwise a long
            // snackbar reports the failure and the images already shown stay in place.
            if (!galleryDetailAdapter.Any()) {
                errorMessageLabel.Text = GetString(Resource.String.error_generic_action);
                errorContainer.Visibility = ViewStates.Visible;
                refreshLayout.Visibility = ViewStates.Gone;
                loaderContainer.Visibility = ViewStates.Gone;
            } else {
                Snackbar.Make(refreshLayout, Resource.String.error_generic_action, Snackbar.LengthLong).Show();
            }
        }

		private void OnAlbumsDetailLoadComplete()
		{
			errorContainer.Visibility = ViewStates.Gone;
			refreshLayout.Visibility = ViewStates.Visible;

			loaderContainer.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Retry goes through FetchNextAlbumPage: while a stream exists it asks the worker for the
		/// next page again instead of subscribing anew.
		/// </summary>
		[InjectOnClick(Resource.Id.error_action)]
		private void OnErrorButtonClicked(object source, EventArgs args)
		{
            FetchNextAlbumPage();
		}
	}
}
