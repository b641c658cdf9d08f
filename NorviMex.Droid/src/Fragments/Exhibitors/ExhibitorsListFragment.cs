/*
 * Shows the exhibitors of one event in a list, with a text search in the app bar and country and
 * pavilion filters in a card that can be shown or hidden. The host context supplies a shared
 * worker fragment that runs the fetches. This fragment starts those fetches and subscribes to the
 * worker's exhibitor, pavilion, country and advertisement streams, and the arrival handlers switch
 * between the loader, list and error views. Each filter change builds a new
 * ExhibitorsFilterRequest from the current text, country, pavilion and universe fields and fetches
 * again. Detail and interest requests from the adapter go to the host through
 * IExhibitorFragmentCallbacks, while an advertisement tap opens its link through a view intent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using Square.Picasso;
using NorviMex.Common.Caching.SQLite;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Droid.Adapters;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace NorviMex.Droid.Fragments.Exhibitors
{
	internal class ExhibitorsListFragment : Fragment,
		Android.Support.V7.Widget.SearchView.IOnQueryTextListener,
		Android.Support.V4.View.MenuItemCompat.IOnActionExpandListener
	{
		/// <summary>
		/// Key of the event id in the arguments bundle. NewInstance writes it, and OnCreate throws
		/// when it is absent.
		/// </summary>
		public const string EventIdArgument = "EventIdArgument";

		[InjectView(Resource.Id.filter_country_icon)]
		ImageView countryFilterIcon;
		[InjectView(Resource.Id.filter_pavilion_icon)]
		ImageView pavilionFilterIcon;
		[InjectView(Resource.Id.exhibitors_list_view)]
		RecyclerView exhibitorsListView;
		[InjectView(Resource.Id.exhibitors_filter_container)]
		CardView filterContainerView;
		[InjectView(Resource.Id.exhibitors_country_filter)]
		TextView exhibitorsCountryFilterLabel;
		[InjectView(Resource.Id.exhibitors_pavilion_filter)]
		TextView exhibitorsPavilionFilterLabel;
		[InjectView(Resource.Id.loader)]
		View loaderContainer;
		[InjectView(Resource.Id.state_container)]
		View errorContainer;
		[InjectView(Resource.Id.state_text)]
		TextView errorTextView;
		[InjectView(Resource.Id.state_primary_action)]
		TextView errorActionText;

		/// <summary>
		/// Set from the host context in OnAttach, which throws if the context does not implement
		/// the interface, so it is non-null after attach.
		/// </summary>
		IExhibitorFragmentCallbacks callbacks;
		Picasso picasso;
		/// <summary>
		/// Taken from the host in OnAttach. It runs every fetch, exposes the result streams, and
		/// supplies the flag icon cache given to the adapter.
		/// </summary>
		ExhibitorsWorkerFragment workerFragment;
		/// <summary>
		/// Holds the stream subscriptions of the current view. Each OnViewCreated disposes and
		/// clears it before subscribing again.
		/// </summary>
		List<IDisposable> subscriptions;
		ExhibitorsAdapter exhibitorsAdapter;
		long eventId;
		IMenuItem searchMenuItem;
		IMenuItem filterMenuItem;
		Android.Support.V7.Widget.SearchView searchActionView;
		/// <summary>
		/// Filter state: a null value means that filter is off. OnCreate restores the text, country
		/// and pavilion values from the saved state under their field names.
		/// </summary>
		string textFilter;
		string countryCodeFilter;
		int? pavilionIdFilter;
		string universeFilter;
		/// <summary>
		/// The last non-empty exhibitor list. It keeps its earlier value when an empty list
		/// arrives.
		/// </summary>
		IEnumerable<Exhibitor> exhibitorsPublic;
		IEnumerable<TaggedValue> countries;
		/// <summary>
		/// Evaluated on every read, so the null check, the name list and the click handler in
		/// ShowUniversePickerDialog each call UniverseModelList.Load().
		/// </summary>
		IEnumerable<UniverseModel> universes => UniverseModelList.Load();
		IEnumerable<CompoundValue> pavilions;

		/// <summary>
		/// The event id goes into the arguments bundle and not into a constructor argument. The
		/// fragment manager keeps that bundle when it recreates the fragment.
		/// </summary>
		internal static ExhibitorsListFragment NewInstance(long eventId)
		{
			var arguments = new Bundle();
			arguments.PutLong(EventIdArgument, eventId);
			return new ExhibitorsListFragment {Arguments = arguments};
		}

		/// <summary>
		/// Picasso reaches ProvideDependencies through ServiceLocator.Inject. The [Inject]
		/// attribute marks that method for Ninject method injection.
		/// </summary>
		public ExhibitorsListFragment()
		{
			ServiceLocator.Inject(this);
		}

		[Inject]
		public void ProvideDependencies(Picasso picasso)
		{
			if (picasso == null)
				throw new ArgumentNullException(nameof(picasso));

			this.picasso = picasso;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Fails early when the fragment was not built through NewInstance.
			if (Arguments == null || !Arguments.ContainsKey(EventIdArgument))
				throw new ArgumentNullException(EventIdArgument);

			// Needed for OnCreateOptionsMenu to be called, which adds the search and filter items.
			HasOptionsMenu = true;
			subscriptions = new List<IDisposable>();
			eventId = Arguments.GetLong(EventIdArgument);

			// On first creation all filters stay null. On re-creation they are restored.
			if (savedInstanceState == null)
				return;

			textFilter = savedInstanceState.GetString(nameof(textFilter));
			countryCodeFilter = savedInstanceState.GetString(nameof(countryCodeFilter));
			// The pavilion id is stored as a string and parsed back. For example "12" becomes 12,
			// while a missing or empty value leaves the filter null.
			var pavilionFilterString = savedInstanceState.GetString(nameof(pavilionIdFilter));
			if (!string.IsNullOrEmpty(pavilionFilterString))
				pavilionIdFilter = int.Parse(pavilionFilterString);
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(Resource.Menu.exhibitor_search_menu, menu);
			searchMenuItem = menu.FindItem(Resource.Id.app_bar_search);
			filterMenuItem = menu.FindItem(Resource.Id.app_bar_filter_options);
			// Registering both listeners sends query submits and the collapse of the search item
			// to this fragment.
			searchActionView = (Android.Support.V7.Widget.SearchView)searchMenuItem.ActionView;
			searchActionView.SetOnQueryTextListener(this);
			Android.Support.V4.View.MenuItemCompat.SetOnActionExpandListener(searchMenuItem, this);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// The filter item only shows or hides the filter card. Returning true marks the
			// selection as handled.
			if (item.ItemId == Resource.Id.app_bar_filter_options)
			{
				ToggleFilterView();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		public override void OnAttach(Context context)
		{
			base.OnAttach(context);
			callbacks = context as IExhibitorFragmentCallbacks;
			if (callbacks == null)
			{
				throw new InvalidOperationException(
					$"Cannot attach to a context that does not implement the {nameof(IExhibitorFragmentCallbacks)} interface");
			}

			// OnViewCreated uses workerFragment, so it relies on attach having run first, as the
			// fragment lifecycle ensures.
			workerFragment = callbacks.GetExhibitorsWorkerFragment();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.exhibitors_list_section, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// Binds the [InjectView] fields and the [InjectOnClick] handlers to the inflated view.
			// Before this the view fields are null.
			Cheeseknife.Inject(this, view);
			errorActionText.Visibility = ViewStates.Gone;

			// The adapter mixes advertisements into the list using the TenToOneMix strategy.
			// RecommendedExhibitorsFragment passes None instead.
			exhibitorsAdapter = new ExhibitorsAdapter(Activity, picasso, workerFragment.FlagIconCache,
				ExhibitorsAdapter.AdvertisingStrategy.TenToOneMix);

			exhibitorsListView.SetLayoutManager(new LinearLayoutManager(Activity));
			exhibitorsListView.SetAdapter(exhibitorsAdapter);
			exhibitorsAdapter.UserInterestToggleRequested += OnUserInterestToggleRequested;
			exhibitorsAdapter.ExhibitorDetailsRequested += OnExhibitorsDetailRequested;
			exhibitorsAdapter.AdvertisementSelected += OnAdvertisementSelected;
			// Fetches are started before subscribing. Results that arrive first are only seen here
			// if the worker's streams replay to late subscribers. Those of an earlier view are
			// released first.
			subscriptions.ForEach(subscription => subscription.Dispose());
			subscriptions.Clear();
			// ReloadExhibitors adds its advertisement subscription to the list after the Clear
			// above, so that subscription belongs to this view.
			ReloadFilterData();
			ReloadExhibitors();

			subscriptions.Add(workerFragment.Exhibitors.Subscribe(OnExhibitorsArrived));
			subscriptions.Add(workerFragment.Pavilions.Subscribe(OnPavilionsArrived));
			subscriptions.Add(workerFragment.Countries.Subscribe(OnCountriesArrived));
		}

		/// <summary>
		/// Builds the link from the worker's web service base, the user id and the advertisement
		/// id. For example, Id 7 gives a URL ending in "/exhibitor/advertisements/7/link". It then
		/// hands the URL to any activity that handles ActionView.
		/// </summary>
		void OnAdvertisementSelected(object sender, Advertisement advertisement)
		{
			if (advertisement == null)
				throw new ArgumentNullException(nameof(advertisement));

			AdvertisementsUri uri = workerFragment.GetAdvertisementUri();
			var url =
				$"{uri.WebServiceBase}/public/api/event/user/{uri.UserId}/device/3/exhibitor/advertisements/{advertisement.Id}/link";

			var intent = new Intent(Intent.ActionView);
			intent.SetData(Android.Net.Uri.Parse(url));
			Activity.StartActivity(intent);
		}

		void OnUserInterestToggleRequested(object sender, Exhibitor exhibitor)
		{
			callbacks.OnExhibitorInterestToggleRequested(exhibitor);
		}

		void OnExhibitorsDetailRequested(object sender, Exhibitor exhibitor)
		{
			callbacks.OnExhibitorDetailsRequested(exhibitor);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Subscriptions live until OnDestroy, or until the view is created again. Each
			// ReloadExhibitors call adds more entries to this list.
			subscriptions.ForEach(subscription => subscription.Dispose());
		}

		/// <summary>
		/// Shows the loader and hides the list and error views until OnExhibitorsArrived runs. The
		/// request carries the event id and all four filters. Results come through the worker's
		/// Exhibitors stream and not through a return value.
		/// </summary>
		void ReloadExhibitors()
		{
			exhibitorsListView.Visibility = ViewStates.Gone;
			errorContainer.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Visible;
			var filterRequest = new ExhibitorsFilterRequest(
				eventId, textFilter, pavilionIdFilter, countryCodeFilter, universeFilter);

			workerFragment.FetchExhibitors(filterRequest);
			// A new advertisement subscription is made on every reload and joins the others in the
			// list.
			subscriptions.Add(
				workerFragment.GetAdvertisements(eventId)
					.Subscribe(OnAdvertisementsArrived));
		}

		void ReloadFilterData()
		{
			// The results arrive through the Countries and Pavilions streams that OnViewCreated
			// subscribes to.
			workerFragment.FetchExhibitorCountries(eventId);
			workerFragment.FetchExhibitorPavilions(eventId);
		}

		void OnAdvertisementsArrived(IEnumerable<Advertisement> advertisements)
		{
			if (advertisements == null)
				throw new ArgumentNullException(nameof(advertisements));

			exhibitorsAdapter.SetAdvertisements(advertisements);
		}

		/// <summary>
		/// A null list is ignored, so the loader stays visible. An empty list shows the error view.
		/// </summary>
		void OnExhibitorsArrived(IEnumerable<Exhibitor> exhibitors)
		{
			if (exhibitors == null)
			{
				return;
			}

			if (!exhibitors.Any())
			{
				exhibitorsListView.Visibility = ViewStates.Gone;
				errorContainer.Visibility = ViewStates.Visible;
				loaderContainer.Visibility = ViewStates.Gone;

				// The message depends on whether any text, pavilion or country filter is set. For
				// example, a search for "abc" with no match gives the filter message, while no
				// filters gives the general message.
				if (!string.IsNullOrEmpty(textFilter) || pavilionIdFilter != null || !string.IsNullOrEmpty(countryCodeFilter))
				{
					errorTextView.Text = GetString(Resource.String.exhibitors_no_exhibitors_for_filter);
				}
				else
				{
					errorTextView.Text = GetString(Resource.String.exhibitors_no_exhibitors_error);
				}

				return;
			}

			// On success the list replaces the loader, and the adapter receives the new
			// exhibitors.
			exhibitorsListView.Visibility = ViewStates.Visible;
			errorContainer.Visibility = ViewStates.Gone;
			loaderContainer.Visibility = ViewStates.Gone;
			exhibitorsAdapter.SwapExhibitors(exhibitors);
			exhibitorsPublic = exhibitors;
		}

		/// <summary>
		/// A null value is ignored. Otherwise the list is stored, and the label is refreshed so
		/// that a restored pavilion id shows its name.
		/// </summary>
		void OnPavilionsArrived(IEnumerable<CompoundValue> newPavilions)
		{
			if (newPavilions == null)
			{
				return;
			}

			pavilions = newPavilions;
			RefreshPavilionsFilterUI();
		}

		/// <summary>
		/// Same as OnPavilionsArrived, for the country list and its label.
		/// </summary>
		void OnCountriesArrived(IEnumerable<TaggedValue> newCountries)
		{
			if (newCountries == null)
			{
				return;
			}

			countries = newCountries;
			RefreshCountriesFilterUI();
		}

		/// <summary>
		/// Opening the card only makes it visible. Closing it also resets the country, pavilion and
		/// universe filters and their labels, then reloads.
		/// </summary>
		void ToggleFilterView()
		{
			if (filterContainerView.Visibility == ViewStates.Gone)
			{
				filterContainerView.Visibility = ViewStates.Visible;
			}
			else
			{
				filterContainerView.Visibility = ViewStates.Gone;

				// The check looks only at the country and pavilion filters. When both are null,
				// closing resets nothing and does not reload.
				if (countryCodeFilter == null && pavilionIdFilter == null)
					return;

				countryCodeFilter = null;
				exhibitorsCountryFilterLabel.Text = GetString(Resource.String.filter_no_value);
				pavilionIdFilter = null;
				exhibitorsPavilionFilterLabel.Text = GetString(Resource.String.filter_pavilion_no_value);
				universeFilter = null;
				ReloadExhibitors();
			}
		}

		/// <summary>
		/// Throws if called before any pavilion list has arrived. The label shows the name of the
		/// pavilion whose Id matches the filter, or the no-value text when no filter is set or the
		/// id is not in the list.
		/// </summary>
		void RefreshPavilionsFilterUI()
		{
			if (pavilions == null)
				throw new InvalidOperationException($"{nameof(pavilions)} cannot be null");

			CompoundValue selectedPavilion = null;

			if (pavilionIdFilter != null)
			{
				selectedPavilion = pavilions.FirstOrDefault(pavilion => pavilion.Id == pavilionIdFilter.Value);
			}

			if (selectedPavilion != null)
			{
				exhibitorsPavilionFilterLabel.Text = selectedPavilion.Name;
			}
			else
			{
				exhibitorsPavilionFilterLabel.Text = GetString(Resource.String.filter_pavilion_no_value);
			}
		}

		/// <summary>
		/// Throws if called before any country list has arrived. It matches the filter against each
		/// country's Tag and shows that country's Value.
		/// </summary>
		void RefreshCountriesFilterUI()
		{
			if (countries == null)
				throw new InvalidOperationException($"{nameof(countries)} cannot be null");

			TaggedValue selectedCountry = null;

			if (!string.IsNullOrEmpty(countryCodeFilter))
			{
				selectedCountry = countries.FirstOrDefault(country => country.Tag == countryCodeFilter);
			}

			if (selectedCountry != null)
			{
				exhibitorsCountryFilterLabel.Text = selectedCountry.Value;
			}
			else
			{
				exhibitorsCountryFilterLabel.Text = GetString(Resource.String.filter_no_value);
			}
		}

		/// <summary>
		/// Returns without a dialog until pavilions have arrived.
		/// </summary>
		void ShowPavilionPickerDialog()
		{
			if (pavilions == null)
			{
				return;
			}

			// Index 0 is the no-value entry, and pavilion i sits at index i+1. For example,
			// tapping item 3 selects pavilions.ElementAt(2).
			string[] pavilionNames = new[] {GetString(Resource.String.filter_dialog_no_value)}
				.Concat(pavilions.Select(pavilion => pavilion.Name))
				.ToArray();

			var dialog = new global::Android.Support.V7.App.AlertDialog.Builder(Activity);
			dialog.SetTitle(Resource.String.filter_country_title);

			dialog.SetItems(pavilionNames,
				(sender, eventArguments) =>
				{
					if (eventArguments.Which == 0)
					{
						if (pavilionIdFilter == null)
							return;

						pavilionIdFilter = null;
						exhibitorsPavilionFilterLabel.Text = GetString(Resource.String.filter_pavilion_no_value);
					}
					else
					{
						var pavilionIndex = eventArguments.Which - 1;
						var selectedPavilion = pavilions.ElementAt(pavilionIndex);
						var pavilionId = selectedPavilion.Id;

						// Picking the entry that is already active returns without a reload. Any
						// real change reloads the exhibitors.
						if (pavilionIdFilter == pavilionId)
							return;

						pavilionIdFilter = pavilionId;
						exhibitorsPavilionFilterLabel.Text = selectedPavilion.Name;
					}

					ReloadExhibitors();
				});

			dialog.Create().Show();
		}

		/// <summary>
		/// Uses the same layout as the pavilion picker: index 0 clears the filter and index i+1
		/// picks universe i. The filter stores the universe Name, and no label is updated.
		/// </summary>
		void ShowUniversePickerDialog()
		{
			if (universes == null)
			{
				return;
			}

			string[] names = new[] { GetString(Resource.String.filter_dialog_no_value) }
							.Concat(universes.Select(universe => universe.Name))
							.ToArray();

			var dialog = new global::Android.Support.V7.App.AlertDialog.Builder(Activity);
			dialog.SetTitle(Resource.String.exhibitors_filter_universe);

			dialog.SetItems(names,
				(sender, eventArguments) =>
				{
					// Clearing reloads only when a universe was set. Picking a universe reloads
					// every time, even when it is already selected.
					if (eventArguments.Which == 0)
					{
						if (universeFilter == null)
							return;

						universeFilter = null;
					}
					else
					{
						var index = eventArguments.Which - 1;
						string value = universes.ElementAt(index).Name;
						universeFilter = value;
					}

					ReloadExhibitors();
				});

			dialog.Create().Show();
		}

		/// <summary>
		/// Shows each country's Value but stores its Tag as the filter. Index 0 clears the filter,
		/// and index i+1 picks country i.
		/// </summary>
		void ShowCountryPickerDialog()
		{
			if (countries == null)
			{
				return;
			}

			string[] countryNames = new[] {GetString(Resource.String.filter_dialog_no_value)}
				.Concat(countries.Select(country => country.Value))
				.ToArray();

			var dialog = new global::Android.Support.V7.App.AlertDialog.Builder(Activity);
			dialog.SetTitle(Resource.String.exhibitors_filter_country);

			dialog.SetItems(countryNames,
				(sender, eventArguments) =>
				{
					if (eventArguments.Which == 0)
					{
						if (string.IsNullOrEmpty(countryCodeFilter))
							return;

						countryCodeFilter = null;
						exhibitorsCountryFilterLabel.Text = GetString(Resource.String.filter_no_value);
					}
					else
					{
						var countryIndex = eventArguments.Which - 1;
						var selectedCountry = countries.ElementAt(countryIndex);

						// Re-picking the active country returns without a reload.
						if (countryCodeFilter == selectedCountry.Tag)
							return;

						countryCodeFilter = selectedCountry.Tag;
						exhibitorsCountryFilterLabel.Text = selectedCountry.Value;
					}

					ReloadExhibitors();
				});

			dialog.Create().Show();
		}

		[InjectOnClick(Resource.Id.exhibitors_country_filter)]
		public void OnExhibitorsCountryFilterLabelClicked(object source, EventArgs args)
		{
			ShowCountryPickerDialog();
		}

		[InjectOnClick(Resource.Id.exhibitors_pavilion_filter)]
		public void OnExhibitorsPavilionFilterLabelClicked(object source, EventArgs args)
		{
			ShowPavilionPickerDialog();
		}

		/// <summary>
		/// Returning false leaves typing to the search view's default handling. Filtering happens
		/// only on submit.
		/// </summary>
		public bool OnQueryTextChange(string newText)
		{
			return false;
		}

		/// <summary>
		/// Stores the query and clears the search view's focus before reloading. Returning true
		/// marks the submit as handled.
		/// </summary>
		public bool OnQueryTextSubmit(string query)
		{
			textFilter = query;
			searchActionView.ClearFocus();
			ReloadExhibitors();

			return true;
		}

		/// <summary>
		/// Collapsing the search clears the text filter, reloading only when one was set. Returning
		/// true lets the item collapse.
		/// </summary>
		public bool OnMenuItemActionCollapse(IMenuItem item)
		{
			if (!String.IsNullOrEmpty(textFilter))
			{
				textFilter = null;
				ReloadExhibitors();
			}

			return true;
		}

		/// <summary>
		/// Returning true lets the search item expand.
		/// </summary>
		public bool OnMenuItemActionExpand(IMenuItem item) => true;
	}
}
