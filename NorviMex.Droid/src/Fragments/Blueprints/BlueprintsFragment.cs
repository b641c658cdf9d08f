/*
 * Lists the floor-plan albums of one event in a grid. It asks the host's gallery worker for them
 * and adds each album to the adapter as it arrives. When the stream completes, it shows either the
 * grid or a no-gallery message, and a stream error shows a service error instead. The host must
 * implement IGalleryFragmentHost, and the event id must be in the arguments. The subscription is
 * replaced on each view creation and disposed in OnDestroy.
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

namespace NorviMex.Droid.Fragments.Blueprints
{
	/// <summary>
	/// Grid of the event's floor-plan albums, loaded through the host's gallery worker; a tap opens
	/// the plan's images (the adapter does that).
	/// </summary>
	public class BlueprintsFragment : Fragment
	{
		private const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.gallery_recycler)]
		private RecyclerView blueprintsView;
		[InjectView(Resource.Id.loader_container)]
		private View loaderContainer;
		[InjectView(Resource.Id.gallery_error)]
		private View errorContainer;
		[InjectView(Resource.Id.error_message_label)]
		private TextView errorMessageLabel;

		private long eventId;
		private IGalleryFragmentHost host;
		private Picasso picasso;
		private EventBlueprintsAdapter blueprintsAdapter;
		private IDisposable blueprintsSubscription;

		/// <summary>
		/// The fragment for the floor plans of one event.
		/// </summary>
		public static BlueprintsFragment NewInstance(long eventId)
		{
			var arguments = new Bundle();
			arguments.PutLong(EventIdArgument, eventId);
			return new BlueprintsFragment { Arguments = arguments };
		}

		public BlueprintsFragment()
		{
			// Injects Picasso through ServiceLocator, so recreated instances get it too.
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
			// Any host that is not an IGalleryFragmentHost throws at attach time.
			host = context as IGalleryFragmentHost ?? throw new InvalidOperationException($"This fragment must be attached to a {nameof(IGalleryFragmentHost)} implementation");
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Without an event id the fragment cannot load anything, so it throws.
			if (Arguments == null || !Arguments.ContainsKey(EventIdArgument))
			{
				throw new ArgumentNullException(EventIdArgument);
			}
			eventId = Arguments.GetLong(EventIdArgument);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			blueprintsSubscription?.Dispose();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.fragment_gallery, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			Cheeseknife.Inject(this, view);

			// Square cells, as many a row as the gallery grid has.
			var size = new Point();
			Activity.WindowManager.DefaultDisplay.GetSize(size);
			// Cell width is the screen width divided by this span. For example, 1080 px with a
			// span of 2 gives 540 px.
			int gridSpan = Resources.GetInteger(Resource.Integer.gallery_grid_span);
			blueprintsView.SetLayoutManager(new GridLayoutManager(Activity, gridSpan));
			blueprintsAdapter = new EventBlueprintsAdapter(Activity, picasso, size.X / gridSpan, this);
			blueprintsView.SetAdapter(blueprintsAdapter);

			errorContainer.Visibility = ViewStates.Gone;
			blueprintsView.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Visible;
			// The previous subscription is ended so only the new view's adapter receives albums.
			blueprintsSubscription?.Dispose();
			// The worker stream feeds AddBlueprint for each album, OnBlueprintsError on failure
			// and OnBlueprintsLoadComplete at its end.
			blueprintsAdapter.ClearBlueprint();
			// true asks the worker for the floor plans instead of the photo albums.
			blueprintsSubscription = host.WorkerFragment.GetEventGalleryAlbums(eventId, true)
				.Subscribe(blueprintsAdapter.AddBlueprint, OnBlueprintsError, OnBlueprintsLoadComplete);
		}

		private void OnBlueprintsError(Exception ex)
		{
			// An error hides both the loader and the grid, leaving only the message.
			errorMessageLabel.Text = GetString(Resource.String.error_generic_api_service);
			errorContainer.Visibility = ViewStates.Visible;
			blueprintsView.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Gone;
		}

		private void OnBlueprintsLoadComplete()
		{
			loaderContainer.Visibility = ViewStates.Gone;
			// Decided only on completion, once every album has arrived. Zero albums gives the
			// no-gallery message.
			bool empty = blueprintsAdapter.ItemCount == 0;
			errorMessageLabel.Text = empty ? GetString(Resource.String.no_gallery_available) : null;
			errorContainer.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
			blueprintsView.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
		}
	}
}
