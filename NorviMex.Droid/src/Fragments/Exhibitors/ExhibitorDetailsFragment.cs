/*
 * Shows one exhibitor of one event: a header with its overview and a list of its products. The ids
 * come from the fragment's Arguments, and the host activity supplies the callbacks and the worker
 * fragment that does the fetching. OnViewCreated builds both views, subscribes to the worker's
 * exhibitor stream and only then requests the fetch. Each matching exhibitor rebinds the header
 * and the list, and a heart tap in the header is passed back to the host. OnDestroy ends the
 * subscription.
 */
using System;
using System.Reactive.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using Square.Picasso;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Adapters.ViewHolders;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Exhibitors
{
	/// <summary>
	/// One exhibitor with its products, fetched through the host's worker; the heart toggles the
	/// visitor's interest through the host like the lists do.
	/// </summary>
	public class ExhibitorDetailsFragment : Fragment
	{
		/// <summary>
		/// Keys under which NewInstance stores the ids and OnCreate reads them back, so a fragment
		/// the system recreates keeps its exhibitor.
		/// </summary>
		private const string EventIdArgument = "EventIdArgument";
		private const string CompanyIdArgument = "CompanyIdArgument";

		[InjectView(Resource.Id.ExhibitorDetailsContainer)]
		private ViewGroup overviewContainer;

		[InjectView(Resource.Id.ExhibitorDetailsListView)]
		private RecyclerView productsListView;

		private long eventId;
		private long companyId;
		private IExhibitorFragmentCallbacks callbacks;
		private ExhibitorsWorkerFragment workerFragment;
		private Picasso picasso;
		private ExhibitorOverviewViewHolder overviewHolder;
		private ExhibitorProductsAdapter productsAdapter;
		private IDisposable exhibitorSubscription;

		/// <summary>
		/// The details of one exhibitor (a company at an event).
		/// </summary>
		public static ExhibitorDetailsFragment NewInstance(long eventId, long companyId)
		{
			var arguments = new Bundle();
			arguments.PutLong(EventIdArgument, eventId);
			arguments.PutLong(CompanyIdArgument, companyId);
			return new ExhibitorDetailsFragment { Arguments = arguments };
		}

		public ExhibitorDetailsFragment()
		{
			// Injection runs in the constructor, so picasso is set before any lifecycle method,
			// and a null Picasso throws from ProvideDependencies.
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
			// workerFragment is taken here because OnViewCreated, which runs after attach, reads
			// its flag icon cache and its stream.
			callbacks = context as IExhibitorFragmentCallbacks ?? throw new InvalidOperationException($"Cannot attach to a context that does not implement {nameof(IExhibitorFragmentCallbacks)}");
			workerFragment = callbacks.GetExhibitorsWorkerFragment();
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Both ids are required, and either one missing throws.
			if (Arguments == null || !Arguments.ContainsKey(EventIdArgument) || !Arguments.ContainsKey(CompanyIdArgument))
			{
				throw new ArgumentNullException(CompanyIdArgument);
			}
			eventId = Arguments.GetLong(EventIdArgument);
			companyId = Arguments.GetLong(CompanyIdArgument);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			exhibitorSubscription?.Dispose();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.fragment_exhibitor_detail, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			Cheeseknife.Inject(this, view);

			// The header is inflated without attaching and then added by hand. It stays hidden
			// until the first matching exhibitor arrives.
			var overviewView = LayoutInflater.From(Activity).Inflate(Resource.Layout.item_exhibitor_overview, overviewContainer, false);
			overviewContainer.AddView(overviewView);
			overviewHolder = new ExhibitorOverviewViewHolder(overviewView, Activity, picasso, workerFragment.FlagIconCache, false);
			// A heart tap passes the exhibitor the holder is bound to on to the host's callbacks.
			overviewHolder.UserInterestToggleRequested += (sender, exhibitor) => callbacks.OnExhibitorInterestToggleRequested(exhibitor);
			overviewContainer.Visibility = ViewStates.Gone;

			productsAdapter = new ExhibitorProductsAdapter(Activity, picasso, workerFragment.FlagIconCache);
			productsListView.SetLayoutManager(new LinearLayoutManager(Activity));
			productsListView.SetAdapter(productsAdapter);

			// The worker keeps the last exhibitor it fetched, which may be another one.
			exhibitorSubscription = workerFragment.Exhibitor
				.Where(exhibitor => exhibitor != null && exhibitor.EventId == eventId && exhibitor.CompanyId == companyId)
				.Subscribe(OnExhibitorArrived);
			// The fetch is requested after subscribing, so the response cannot be emitted before
			// the handler is listening.
			workerFragment.FetchExhibitor(eventId, companyId);
		}

		private void OnExhibitorArrived(Exhibitor exhibitor)
		{
			// Each emission replaces what the header and the list showed, so a refetch of the same
			// exhibitor refreshes both.
			overviewHolder.BindToExhibitor(exhibitor);
			overviewContainer.Visibility = ViewStates.Visible;
			productsAdapter.SwapExhibitor(exhibitor);
		}
	}
}
