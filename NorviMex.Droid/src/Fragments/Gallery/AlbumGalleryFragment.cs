/*
 * Shows an event's photo albums as a grid and keeps the screen in one of three states: loading,
 * album list, or error/empty. The event id comes from the argument bundle built by NewInstance.
 * The attached activity must implement IGalleryFragmentHost, which supplies the worker fragment
 * that produces the album observable and receives toolbar title changes. Each LoadGallery call
 * drops the previous subscription, clears the adapter and subscribes again, so albums arrive one
 * at a time and the completion or error callback decides which container is visible. The first
 * view creation and the retry button both go through LoadGallery.
 */
using System;
using System.Reactive.Linq;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using Com.Lilarcor.Cheeseknife;

using Ninject;

using Square.Picasso;

using NorviMex.Common.DataModels.Gallery;
using NorviMex.Common.Instrumentation;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Gallery
{
	public class AlbumGalleryFragment : Fragment
	{
        /// <summary>
        /// Bundle key under which NewInstance stores the event id and OnCreate reads it back.
        /// </summary>
        private const string EventIdArgument = "EventIdArgument";

		/// <summary>
		/// Holds -1 until OnCreate reads the argument, and OnCreate throws if it stays -1, so the
		/// methods called afterwards always see a real id.
		/// </summary>
		private long eventId;

        /// <summary>
        /// Set in OnAttach, which Android runs before OnCreate and OnViewCreated, so the worker
        /// fragment lookup and the title changes always find it.
        /// </summary>
        private IGalleryFragmentHost host;
		private GalleryWorkerFragment workerFragment;

        [InjectView(Resource.Id.gallery_recycler)]
        private RecyclerView galleryView;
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
        /// Subscription to the current album load; LoadGallery replaces it and OnDestroy disposes
        /// it, so callbacks stop touching the views once the fragment is gone.
        /// </summary>
        private IDisposable gallerySubscription;

        private IInstrumentationSink instrumentation;
        private Picasso picasso;
        private EventGalleryAlbumAdapter albumsAdapter;

        /// <summary>
        /// The id goes into the argument bundle rather than a constructor parameter because Android
        /// re-creates fragments through the parameterless constructor and restores Arguments.
        /// </summary>
        public static AlbumGalleryFragment NewInstance(long eventId)
        {
            var bundle = new Bundle();
            bundle.PutLong(EventIdArgument, eventId);

            var fragment = new AlbumGalleryFragment {
                Arguments = bundle
            };

            return fragment;
        }

        /// <summary>
        /// Marked for Ninject method injection; rejecting nulls here lets the rest of the class use
        /// both fields without checks.
        /// </summary>
        [Inject]
        public void ProvideDependencies(Picasso picasso, IInstrumentationSink instrumentation)
        {
            if (picasso == null) {
                throw new ArgumentNullException(nameof(picasso));
            }
            if (instrumentation == null) {
                throw new ArgumentNullException(nameof(instrumentation));
            }
            this.picasso = picasso;
            this.instrumentation = instrumentation;
        }

        public AlbumGalleryFragment()
        {
            // This fragment requires dependency injection.
            ServiceLocator.Inject(this);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // -1 means "missing": no bundle or no key leaves it in place, and an id of -1 passed
            // explicitly is rejected the same way.
            eventId = -1;
            if (Arguments != null && Arguments.ContainsKey(EventIdArgument)) {
                eventId = Arguments.GetLong(EventIdArgument);
            }
            if (eventId == -1) {
                throw new ArgumentNullException(EventIdArgument);
            }

            // Reported once per fragment creation, not on every view re-creation.
            instrumentation.Screen(ScreenName.EventPhotos, null);
        }

        public override void OnDestroy()
        {
			base.OnDestroy();

			if (gallerySubscription != null) {
				gallerySubscription.Dispose();
			}
		}

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            // The cast yields null for any activity that does not implement the interface, so the
            // fragment fails at attach time rather than at first use of host.
            host = context as IGalleryFragmentHost;
            if (host == null) {
                throw new InvalidOperationException(string.Format("This fragment must be attached to a {0} implementation", nameof(IGalleryFragmentHost)));
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            return inflater.Inflate(Resource.Layout.fragment_gallery, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Inject views.
            Cheeseknife.Inject(this, view);

            // Setup the grid size.
            Point size = new Point();
            // Each cell is a square whose side is the screen width divided by the span; for a 1080
            // px width and a span of 3 that is 360, and for a span of 7 it is 154, with the 2
            // leftover pixels dropped by integer division.
            Activity.WindowManager.DefaultDisplay.GetSize(size);

            int screenWidth = size.X;
            int gridSpan    = Resources.GetInteger(Resource.Integer.gallery_grid_span);

            int itemSize = screenWidth / gridSpan;

            // Assign grid layout.
            var gridLayoutManager = new GridLayoutManager(Activity, gridSpan);
            galleryView.SetLayoutManager(gridLayoutManager);

            albumsAdapter = new EventGalleryAlbumAdapter(Activity, picasso, itemSize, this);
            galleryView.SetAdapter(albumsAdapter);
            // Selecting an album only retitles the toolbar in this class.
            albumsAdapter.AlbumSelected += OnAlbumSelected;

            // Retrieve instance of worker fragment.
            workerFragment = host.WorkerFragment;

            // Load observable gallery.
            LoadGallery();
        }

        private void OnAlbumSelected(object sender, Album selectedAlbum)
        {
            // Change activity toolbar title.
            host.ChangeTitleToolbar(selectedAlbum.Name);
        }

        private void LoadGallery()
        {
            // Change activity toolbar title.
            host.ChangeTitleToolbar(GetString(Resource.String.view_gallery_title));

            // Only the loader shows while loading; the error and list containers stay hidden until
            // a callback decides.
            errorContainer.Visibility = ViewStates.Gone;
            galleryView.Visibility = ViewStates.Gone;
            loaderContainer.Visibility = ViewStates.Visible;

            if (gallerySubscription != null) {
                gallerySubscription.Dispose();
            }

            // Clearing before subscribing keeps a retry from appending albums to those that
            // arrived before the failure.
            albumsAdapter.ClearAlbums();

            var observable = workerFragment.GetEventGalleryAlbums(eventId, false);
            // Rx delivers either the error callback or the completion callback, never both, after
            // any albums.
            gallerySubscription = observable.Subscribe(OnAlbumArrived, OnAlbumError, OnAlbumsLoadComplete);
        }

        private void OnAlbumArrived(Album album)
        {
            albumsAdapter.AddAlbum(album);
        }

        private void OnAlbumError(Exception ex)
        {
            // Error state with the retry button visible; pressing it runs LoadGallery again
            // through OnErrorButtonClicked.
            errorMessageLabel.Text = GetString(Resource.String.error_generic_api_service);
            errorActionLabel.Text = GetString(Resource.String.generic_action_retry);
            errorActionLabel.Visibility = ViewStates.Visible;
            errorContainer.Visibility = ViewStates.Visible;
            galleryView.Visibility = ViewStates.Gone;
            loaderContainer.Visibility = ViewStates.Gone;
        }

        private void OnAlbumsLoadComplete()
        {
            // With albums, completion shows the list; with zero albums, the error container
            // doubles as an empty state with the no-gallery message, the retry button hidden and
            // the submarine view shown.
            errorContainer.Visibility = ViewStates.Gone;
            galleryView.Visibility = ViewStates.Visible;
            loaderContainer.Visibility = ViewStates.Gone;

            if (albumsAdapter.ItemCount == 0) {
                errorMessageLabel.Text = GetString(Resource.String.no_gallery_available);
                errorContainer.Visibility = ViewStates.Visible;
                errorActionLabel.Visibility = ViewStates.Gone;
                submarineContainer.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Cheeseknife binds this handler to the error_action button when the views are injected in
        /// OnViewCreated.
        /// </summary>
        [InjectOnClick(Resource.Id.error_action)]
        private void OnErrorButtonClicked(object source, EventArgs args)
        {
            LoadGallery();
        }

    }
}
