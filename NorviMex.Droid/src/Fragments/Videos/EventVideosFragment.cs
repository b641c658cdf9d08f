/*
 * Lists the videos of one event. The event id comes from Arguments and the host from the attaching
 * context. OnViewCreated sets up the adapter, shows the loader, subscribes to the host worker's
 * video stream and then asks it to fetch. A list replaces the adapter's contents and shows either
 * the list or a no-videos message, while an error shows a generic message; both hide the loader.
 * Tapping a video hands its address to another app with a view intent.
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

namespace NorviMex.Droid.Fragments.Videos
{
	/// <summary>
	/// The videos of one event from the host's contents worker; a tap plays the video in another
	/// app.
	/// </summary>
	public class EventVideosFragment : Fragment
	{
		/// <summary>
		/// Key for the event id, which NewInstance writes and OnCreate requires.
		/// </summary>
		private const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.RecyclerView)]
		private RecyclerView videosListView;
		[InjectView(Resource.Id.LoaderContainer)]
		private View loaderContainer;
		[InjectView(Resource.Id.ErrorText)]
		private TextView errorTextView;

		private long eventId;
		private IEventVideosHost host;
		private Picasso picasso;
		private EventVideosAdapter videosAdapter;
		private IDisposable videosSubscription;

		/// <summary>
		/// The fragment for the videos of one event.
		/// </summary>
		public static EventVideosFragment NewInstance(long eventId)
		{
			var arguments = new Bundle();
			arguments.PutLong(EventIdArgument, eventId);
			return new EventVideosFragment { Arguments = arguments };
		}

		public EventVideosFragment()
		{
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
			// The host must implement IEventVideosHost, because it provides the worker that
			// OnViewCreated subscribes to.
			host = context as IEventVideosHost ?? throw new InvalidOperationException($"This fragment must be attached to a {nameof(IEventVideosHost)} implementation");
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			if (Arguments == null || !Arguments.ContainsKey(EventIdArgument))
			{
				throw new ArgumentNullException(EventIdArgument);
			}
			eventId = Arguments.GetLong(EventIdArgument);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Stops list updates from reaching the views of a destroyed fragment.
			videosSubscription?.Dispose();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.GenericListFragment, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			Cheeseknife.Inject(this, view);

			videosAdapter = new EventVideosAdapter(Activity, picasso);
			videosAdapter.EventVideoSelected += OnEventVideoSelected;
			videosListView.SetLayoutManager(new LinearLayoutManager(Activity));
			videosListView.SetAdapter(videosAdapter);

			// Only the loader shows until the first list or error arrives.
			videosListView.Visibility = ViewStates.Gone;
			errorTextView.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Visible;
			// Subscribed first: the worker's stream keeps its last list and hands it to late
			// subscribers too.
			videosSubscription?.Dispose();
			// The error handler is passed too. After an error the stream ends this subscription,
			// so no later list reaches this fragment.
			videosSubscription = host.workerFragment.Videos.Subscribe(OnVideosArrived, OnVideosError);
			host.workerFragment.FetchVideos(eventId);
		}

		private void OnVideosArrived(IEnumerable<EventVideo> videos)
		{
			videosAdapter.SwapVideos(videos);
			// An empty list, for example zero videos, hides the list and shows the
			// NoVideosAvailable text. Otherwise the text is cleared to null and hidden.
			bool empty = !videos.Any();
			errorTextView.Text = empty ? GetString(Resource.String.NoVideosAvailable) : null;
			errorTextView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
			videosListView.Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
			loaderContainer.Visibility = ViewStates.Gone;
		}

		private void OnVideosError(Exception error)
		{
			errorTextView.Text = GetString(Resource.String.GenericErrorMessage);
			errorTextView.Visibility = ViewStates.Visible;
			videosListView.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Gone;
		}

		private void OnEventVideoSelected(object sender, EventVideo video)
		{
			// The video's address is opened with a view intent, so whichever app handles that
			// address plays it.
			var intent = new Intent(Intent.ActionView);
			intent.SetData(Android.Net.Uri.Parse(video.YoutubeVideoAddress));
			StartActivity(intent);
		}
	}
}
