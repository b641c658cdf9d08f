/*
 * Loads exhibitor data through the exhibitors repository and publishes it to screens as
 * observables. Because the fragment is retained, the loaded data survives activity recreation.
 * Most streams are BehaviorSubjects seeded with null. A new subscriber therefore gets the latest
 * value at once, and null means nothing has loaded yet. Countries, pavilions, filtered exhibitors
 * and advertisements remember their last request, so a repeated call does not fetch again. The
 * fetch methods are async void and do not rethrow. Only FetchExhibitors passes a failure on to its
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Android.App;
using Android.Content;
using Android.OS;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Adapters.ViewHolders.Utility;
using Android.Support.V4.App;
using NorviMex.Droid.WorkerFragments.Observables;
using System.Reactive.Threading.Tasks;
using NorviMex.Droid.Fragments.Exhibitors;
using System.Reactive.Linq;
using NorviMex.Common.Caching.SQLite;

namespace NorviMex.Droid.WorkerFragments
{
    public class ExhibitorsWorkerFragment : Android.Support.V4.App.Fragment
    {
        #region Fields

        private IExhibitorsRepository exhibitorsRepository;
        private IAuthenticationStore authStore;
        /// <summary>
        /// These lists stay empty until their fetch succeeds. MarkUserInterestOnExhibitor searches
        /// them to update every held copy of a company.
        /// </summary>
        private IEnumerable<Exhibitor> allExhibitors = Enumerable.Empty<Exhibitor>();
        private IEnumerable<Exhibitor> recommendedExhibitors = Enumerable.Empty<Exhibitor>();
        private IEnumerable<Exhibitor> interestExhibitors = Enumerable.Empty<Exhibitor>();
        private BehaviorSubject<IEnumerable<Exhibitor>> exhibitorsSubject;
        private BehaviorSubject<IEnumerable<TaggedValue>> countriesObservable;
        private BehaviorSubject<IEnumerable<CompoundValue>> pavilionsObservable;
        private BehaviorSubject<IEnumerable<Exhibitor>> recommendedExhibitorsObservable;
        private BehaviorSubject<Exhibitor> exhibitorObservable;
        private ProducerProxyObservable<Exhibitor> interestExhibitorsObservable;
        /// <summary>
        /// A value of -1 means no load is in flight or done, or the last one failed, so the next
        /// call for any event id will fetch.
        /// </summary>
        private long currentCountriesEventId = -1;
        private long currentPavilionsEventId = -1;
        /// <summary>
        /// Holds the filter of the last successful load and stays null until one succeeds.
        /// </summary>
        private ExhibitorsFilterRequest currentExhibitorsFilter;
        private Exhibitor currentExhibitor;
        private IObservable<IEnumerable<Advertisement>> advertisementsObservable;

        #endregion

        public FlagIconCache FlagIconCache { get; private set; }


        #region Properties

        internal static ExhibitorsWorkerFragment NewInstance()
        {
            return new ExhibitorsWorkerFragment();
        }

        public ExhibitorsWorkerFragment()
        {
            // Dependencies are injected here in the constructor, before any fetch method can use
            // the repository or the auth store.
            ServiceLocator.Inject(this);

            // Because these subjects are seeded with null, subscribers must treat a null value as
            // "not loaded".
            exhibitorObservable = new BehaviorSubject<Exhibitor>(null);
            exhibitorsSubject = new BehaviorSubject<IEnumerable<Exhibitor>>(null);
            countriesObservable = new BehaviorSubject<IEnumerable<TaggedValue>>(null);
            pavilionsObservable = new BehaviorSubject<IEnumerable<CompoundValue>>(null);
            recommendedExhibitorsObservable = new BehaviorSubject<IEnumerable<Exhibitor>>(null);
            interestExhibitorsObservable = new ProducerProxyObservable<Exhibitor>();
        }

        [Ninject.InjectAttribute]
        public void ProvideDependencies(IExhibitorsRepository exhibitorsRepository, IAuthenticationStore authStore)
        {
            if(exhibitorsRepository is null)
            {
                throw new ArgumentNullException(nameof(exhibitorsRepository));
            }

            if(authStore is null)
            {
                throw new ArgumentNullException(nameof(authStore));
            }

            this.exhibitorsRepository = exhibitorsRepository;
            this.authStore = authStore;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // OnAttach runs again when a retained fragment is attached to a recreated activity, so
            // the cache is rebuilt for the new activity.
            FlagIconCache = new FlagIconCache(Activity);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Retaining the instance keeps these subjects and cached lists across configuration
            // changes.
            RetainInstance = true;
        }
        #endregion
        #region Public Methods

        public IObservable<IEnumerable<Exhibitor>> Exhibitors => exhibitorsSubject;
        public IObservable<IEnumerable<TaggedValue>> Countries => countriesObservable;
        public IObservable<IEnumerable<CompoundValue>> Pavilions => pavilionsObservable;
        public IObservable<IEnumerable<Exhibitor>> RecommendedExhibitors => recommendedExhibitorsObservable;
        public IObservable<Exhibitor> InterestExhibitors => interestExhibitorsObservable;
        public IObservable<Exhibitor> Exhibitor => exhibitorObservable;

        public async void FetchExhibitors(ExhibitorsFilterRequest filter)
        {
            if (filter is null)
                throw new ArgumentNullException(nameof(filter));

            // If an equivalent filter is already loaded, nothing is refetched. Subscribers still
            // receive the cached list from the BehaviorSubject.
            if(currentExhibitorsFilter != null && currentExhibitorsFilter.IsEquivalentTo(filter))
            {
                return;
            }

            try
            {
                allExhibitors = await exhibitorsRepository.GetFilteredExhibitorsAsync(filter);

                exhibitorsSubject.OnNext(allExhibitors);

                // The filter is recorded only after a successful load, so a failed filter is
                // retried on the next call.
                currentExhibitorsFilter = filter;
            }
            catch (Exception e)
            {
                // An errored subject can never emit again, so a fresh subject is installed before
                // the error is raised. A subscriber that resubscribes to Exhibitors from its error
                // handler then receives the new subject.
                var failedSubject = exhibitorsSubject;
                exhibitorsSubject = new BehaviorSubject<IEnumerable<Exhibitor>>(null);
                failedSubject.OnError(e);
            }
        }

        public IObservable<IEnumerable<Advertisement>> GetAdvertisements(long eventId)
        {
            // The first call's eventId wins. A later call with a different id returns this same
            // observable.
            if(advertisementsObservable != null)
            {
                return advertisementsObservable;
            }

            // The repository task starts once, on the first call, and every subscriber shares its
            // result on the main thread's synchronization context.
            advertisementsObservable = exhibitorsRepository
                .GetAdvertisementsAsync(eventId)
                .ToObservable()
                .ObserveOn(Application.SynchronizationContext);

            return advertisementsObservable;
        }

        internal async void FetchExhibitorCountries(long eventId)
        {
            if (currentCountriesEventId == eventId)
            {
                return;
            }

            // The id is recorded before the await, so a second call for the same event returns
            // early instead of fetching twice.
            currentCountriesEventId = eventId;

            try
            {
                var countries = await exhibitorsRepository.GetCountriesForEventAsync(eventId);

                countriesObservable.OnNext(countries);
            }
            catch (Exception)
            {
                // The id is reset only if no newer request has replaced it. For example, if a load
                // for event 5 fails after a call for event 7 set the id to 7, the id stays 7.
                if (currentCountriesEventId == eventId)
                {
                    currentCountriesEventId = -1;
                }
            }
        }

        internal async void FetchExhibitorPavilions(long eventId)
        {
            if (currentPavilionsEventId == eventId)
            {
                return;
            }

            // Pavilions follow the same rules as countries, tracked by their own event id.
            currentPavilionsEventId = eventId;

            try
            {
                var pavilions = await exhibitorsRepository.GetPavilionsForEventAsync(eventId);

                pavilionsObservable.OnNext(pavilions);
            }
            catch (Exception)
            {
                if (currentPavilionsEventId == eventId)
                {
                    currentPavilionsEventId = -1;
                }
            }
        }

        internal async void MarkUserInterestOnExhibitor(Exhibitor exhibitor, bool hasUserInterest)
        {
            try
            {
                // The server is updated first. Local flags and observers change only after it
                // succeeds, and any failure leaves state untouched.
                var profile = await authStore.GetStoredProfileAsync();

                await exhibitorsRepository.MarkUserInterestAsync(
                    exhibitor.CompanyId, 
                    exhibitor.EventId, 
                    profile.Id, 
                    hasUserInterest);
            }
            catch (Exception)
            {
                return;
            }

            exhibitor.HasUserInterest = hasUserInterest;
            interestExhibitorsObservable.OnNext(exhibitor);
            
            // Collects the other cached copies of the same company and event, including the one on
            // the details screen, so every list shows the new interest state.
            var exhibitors  = allExhibitors
                ?.Concat(recommendedExhibitors)
                .Concat(interestExhibitors)
                .Concat(new[] { currentExhibitor })
                .Where(ex => ex != null && ex.CompanyId == exhibitor.CompanyId
                        && ex.EventId == exhibitor.EventId);

            foreach(var ex in exhibitors)
            {
                // This is a reference comparison. The exhibitor that was passed in was already
                // updated above.
                if(ex != exhibitor)
                {
                    ex.HasUserInterest = hasUserInterest;
                }
            }
        }

        internal async void FetchRecommendedExhibitors(long eventId)
        {
            try
            {
                recommendedExhibitors = await exhibitorsRepository
                    .GetRecommendedExhibitorsAsync(eventId);

                recommendedExhibitorsObservable.OnNext(recommendedExhibitors);
            }
            catch (Exception)
            {
                // The screen subscribes without an error handler and shows null as "no exhibitors".
                recommendedExhibitorsObservable.OnNext(null);
            }
        }

        internal async void FetchExhibitor(long eventId, long companyId)
        {
            try
            {
                currentExhibitor = await exhibitorsRepository
                    .GetExhibitorAsync(eventId, companyId);

                exhibitorObservable.OnNext(currentExhibitor);
            }
            catch (Exception)
            {
                // The details screen subscribes without an error handler, so the failure ends here.
            }
        }

        internal async void FetchInterestExhibitors(long eventId)
        {
            try
            {
                interestExhibitors = await exhibitorsRepository
                    .GetUserInterestExhibitors(eventId);
            }
            catch (Exception)
            {
                return;
            }

            // An empty result is signalled with a single null. Otherwise each exhibitor is pushed
            // one at a time, and subscribers must handle both forms.
            if (!interestExhibitors.Any())
            {
                interestExhibitorsObservable.OnNext(null);
            }

            foreach (var exhibitor in interestExhibitors)
            {
                interestExhibitorsObservable.OnNext(exhibitor);
            }
        }
        
        public AdvertisementsUri GetAdvertisementUri()
        {
            // Returns the repository's advertisements URI as is, without fetching anything.
            return exhibitorsRepository.GetAdvertisementsUri;
        }

        #endregion
    }
}
