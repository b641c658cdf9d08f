/*
 * Shows the images of one album in a grid, fetching its pages through the host's
 * GalleryDetailWorkerFragment. It subscribes to the worker's page and fault streams. For every
 * page not marked last, it asks the worker for the next one, so the pages arrive one by one. At
 * the last page the loader is hidden, and either the grid or an empty message is shown. The host
 * must implement IGalleryDetailFragmentHost, and the arguments must hold both ids.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using Square.Picasso;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments.Gallery;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Blueprints
{
	/// <summary>
	/// The images of one floor plan, all pages fetched one after another through the host's
	/// gallery detail worker; a tap opens the image full screen.
	/// </summary>
	public class BlueprintDetailFragment : Fragment
	{
		private const string EventIdArgument = "EventIdArgument";
		private const string AlbumIdArgument = "AlbumIdArgument";

		[InjectView(Resource.Id.gallery_recycler)]
		private RecyclerView imagesView;
		[InjectView(Resource.Id.loader_container)]
		private View loaderContainer;
		[InjectView(Resource.Id.gallery_error)]
		private View errorContainer;
		[InjectView(Resource.Id.error_message_label)]
		private TextView errorMessageLabel;

		private long eventId;
		private long albumId;
		private IGalleryDetailFragmentHost host;
		private GalleryDetailWorkerFragment workerFragment;
		private Picasso picasso;
		private EventBlueprintsDetailAdapter imagesAdapter;
		private IDisposable pagesSubscription;
		/// <summary>
		/// Faults arrive on their own stream, separate from pages, and so need a second
		/// subscription.
		/// </summary>
		private IDisposable faultsSubscription;

		/// <summary>
		/// The fragment for the images of one floor-plan album of an event.
		/// </summary>
		public static BlueprintDetailFragment NewInstance(long eventId, long albumId)
		{
			var arguments = new Bundle();
			arguments.PutLong(EventIdArgument, eventId);
			arguments.PutLong(AlbumIdArgument, albumId);
			return new BlueprintDetailFragment { Arguments = arguments };
		}

		public BlueprintDetailFragment()
		{
			// Runs for every instance, including those the system recreates with this constructor,
			// so picasso is set before any view exists.
			ServiceLocator.Inject(this);
		}

		[Inject]
		public void ProvideDependencies(Picasso picasso)
		{
			this.picasso = picasso ?? throw new ArgumentNullException(nameof(picasso));
		}

		public override void OnAttach(Context context)
		{
			base.OnAttach(context);
			// Any other host throws at attach time.
			host = context as IGalleryDetailFragmentHost ?? throw new InvalidOperationException($"This fragment must be attached to a {nameof(IGalleryDetailFragmentHost)} implementation");
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Either id missing throws, and the exception names the album argument in both cases.
			if (Arguments == null || !Arguments.ContainsKey(EventIdArgument) || !Arguments.ContainsKey(AlbumIdArgument))
			{
				throw new ArgumentNullException(AlbumIdArgument);
			}
			eventId = Arguments.GetLong(EventIdArgument);
			albumId = Arguments.GetLong(AlbumIdArgument);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			pagesSubscription?.Dispose();
			faultsSubscription?.Dispose();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.fragment_gallery, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			Cheeseknife.Inject(this, view);

			// Cell width is the screen width divided by the span. For example, 1080 px with a span
			// of 3 gives 360 px cells.
			var size = new Point();
			Activity.WindowManager.DefaultDisplay.GetSize(size);
			int gridSpan = Resources.GetInteger(Resource.Integer.gallery_grid_span_gallery);
			imagesView.SetLayoutManager(new GridLayoutManager(Activity, gridSpan));
			imagesAdapter = new EventBlueprintsDetailAdapter(Activity, picasso, size.X / gridSpan);
			imagesAdapter.BlueprintsImageSelected += (sender, image) => host.ShowImageDetails(image);
			imagesView.SetAdapter(imagesAdapter);

			errorContainer.Visibility = ViewStates.Gone;
			imagesView.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Visible;
			// The worker is taken from the host again on each view creation.
			workerFragment = host.WorkerDetailFragment;
			var pagesStream = workerFragment.GetAlbumPagesStream(eventId, albumId);
			// The old subscriptions are dropped before new ones are made, so a recreated view does
			// not get each page twice.
			pagesSubscription?.Dispose();
			faultsSubscription?.Dispose();
			pagesSubscription = pagesStream.DataStream.Subscribe(OnPageArrived);
			faultsSubscription = pagesStream.FaultsStream.Subscribe(OnPageError);
		}

		private void OnPageArrived(AlbumImagesPage page)
		{
			// Images of every page build up in the same adapter.
			foreach (var image in page.Images)
			{
				imagesAdapter.AddImage(image);
			}
			// The loader stays visible while more pages are requested. The next page comes back
			// through OnPageArrived.
			if (!page.IsLast)
			{
				workerFragment.FetchNextAlbumPage();
				return;
			}

			loaderContainer.Visibility = ViewStates.Gone;
			// The empty message appears only after the last page, when no page had any image.
			bool empty = !imagesAdapter.Any();
			errorMessageLabel.Text = empty ? GetString(Resource.String.no_such_gallery_data) : null;
			errorContainer.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
			imagesView.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
		}

		/// <summary>
		/// Images already added stay in the adapter but are hidden with the grid.
		/// </summary>
		private void OnPageError(Exception ex)
		{
			errorMessageLabel.Text = GetString(Resource.String.error_generic_action);
			errorContainer.Visibility = ViewStates.Visible;
			imagesView.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Gone;
		}
	}
}
