/*
 * Builds a RecyclerView list that mixes exhibitors and advertisements. Each row is described by a
 * specification: a view type plus an index into either the exhibitor list or the advertisement
 * list. GetItemViewType, OnCreateViewHolder and OnBindViewHolder all read these specifications,
 * and ItemCount is their number. SwapExhibitors, SetAdvertisements, AddExhibitor and
 * RemoveExhibitor change the source data and then call RefreshList, which rebuilds the
 * specifications according to the AdvertisingStrategy fixed at construction. Advertisement
 * selections and exhibitor interest-toggle and details requests from the rows are re-raised
 * through the adapter's own events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Square.Picasso;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders;
using NorviMex.Droid.Adapters.ViewHolders.Utility;

namespace NorviMex.Droid.Adapters
{
    internal class ExhibitorsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// These are the row type codes returned by GetItemViewType; OnCreateViewHolder throws for
        /// any other value.
        /// </summary>
        private const int ViewTypeAdvertiser = 1;
        private const int ViewTypeExhibitor = 2;

        public event EventHandler<Advertisement> AdvertisementSelected; 

        public IEnumerable<Exhibitor> Exhibitors => exhibitors;
        /// <summary>
        /// This counts rows, ads included, not exhibitors, and it stays zero until RefreshList
        /// first builds rows.
        /// </summary>
        public override int ItemCount => specifications.Count();

        public event EventHandler<Exhibitor> UserInterestToggleRequested;
        public event EventHandler<Exhibitor> ExhibitorDetailsRequested;

        private List<Exhibitor> exhibitors;
        private List<ExhibitorViewSpecification> specifications;
        private Context owner;
        private Picasso picasso;
        private FlagIconCache flagIconCache;
        private LayoutInflater layoutInflater;
        private readonly AdvertisingStrategy adStrategy;
        /// <summary>
        /// This stays null until SetAdvertisements is called. Until then RefreshList builds no
        /// rows, unless the strategy is None.
        /// </summary>
        private IEnumerable<Advertisement> advertisements;

        public ExhibitorsAdapter(Context owner, Picasso picasso, FlagIconCache flagIconCache, AdvertisingStrategy adStrategy)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }
            if (flagIconCache == null)
            {
                throw new ArgumentNullException(nameof(flagIconCache));
            }
            this.owner = owner;
            this.picasso = picasso;
            this.flagIconCache = flagIconCache;
            this.adStrategy = adStrategy;
            this.layoutInflater = LayoutInflater.From(owner);
            specifications = new List<ExhibitorViewSpecification>();
        }

        public override int GetItemViewType(int position)
        {
            return specifications.ElementAt(position).ViewType;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Each holder is told apart by its runtime type, and the spec's CollectionIndex then
            // selects from the matching collection.
            var position_spec = specifications.ElementAt(position);
            var exhHolder = holder as ExhibitorOverviewViewHolder;
            if (exhHolder != null)
            {
                exhHolder.BindToExhibitor(exhibitors.ElementAt(position_spec.CollectionIndex));
            }

            var adHolder = holder as ExhibitorAdvertisementViewHolder;
            if (adHolder != null)
            {
                adHolder.BindToAdvertisement(advertisements.ElementAt(position_spec.CollectionIndex));
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ViewTypeAdvertiser)
            {
                var advHolder = new ExhibitorAdvertisementViewHolder(layoutInflater.Inflate(Resource.Layout.item_exhibitor_advert, parent, false), owner, picasso);
                advHolder.AdvertisementSelected += OnAdvertisementSelected;
                return advHolder;
            }
            if (viewType == ViewTypeExhibitor)
            {
                var viewHolder = new ExhibitorOverviewViewHolder(layoutInflater.Inflate(Resource.Layout.item_exhibitor_overview, parent, false), owner, picasso, flagIconCache, false);
                viewHolder.UserInterestToggleRequested += OnUserInterestToggleRequested;
                viewHolder.ExhibitorDetailsRequested += OnExhibitorDetailsRequested;
                return viewHolder;
            }
            throw new InvalidOperationException("Unsupported view type");
        }

        private void OnAdvertisementSelected(object sender, Advertisement advertisement)
        {
            // A null advertisement coming from a row is rejected here rather than forwarded to
            // subscribers.
            if (advertisement == null)
            {
                throw new ArgumentNullException(nameof(advertisement));
            }
            AdvertisementSelected?.Invoke(this, advertisement);
        }

        private void OnUserInterestToggleRequested(object sender, Exhibitor e)
        {
            UserInterestToggleRequested?.Invoke(this, e);
        }

        private void OnExhibitorDetailsRequested(object sender, Exhibitor e)
        {
            ExhibitorDetailsRequested?.Invoke(this, e);
        }

        public void SwapExhibitors(IEnumerable<Exhibitor> exhibitors)
        {
            if (exhibitors == null)
            {
                throw new ArgumentNullException(nameof(exhibitors));
            }
            // The sequence is copied into a List so that AddExhibitor and RemoveExhibitor can
            // change it without touching the caller's sequence.
            this.exhibitors = exhibitors.ToList();
            RefreshList();
        }

        internal void RemoveExhibitor(Exhibitor exhibitor)
        {
            if (exhibitor == null)
            {
                throw new ArgumentNullException(nameof(exhibitor));
            }
            if (exhibitors == null || !exhibitors.Any())
            {
                return;
            }
            // Matching is on CompanyId and EventId, not on reference, and only the first match is
            // removed.
            var candidate = (from ex in exhibitors.Select((exh, index) => new { Exhibitor = exh, Index = index })
                             where ex.Exhibitor.CompanyId == exhibitor.CompanyId && ex.Exhibitor.EventId == exhibitor.EventId
                             select ex).FirstOrDefault();
            if (candidate == null)
            {
                return;
            }
            exhibitors.RemoveAt(candidate.Index);
            // Drops exhibitor rows whose index now points past the shortened list, so no row is
            // left out of range when RefreshList returns early without rebuilding.
            specifications.RemoveAll(spec => spec.ViewType == ViewTypeExhibitor && spec.CollectionIndex >= exhibitors.Count);
            RefreshList();
        }

        internal void AddExhibitor(Exhibitor exhibitor)
        {
            if (exhibitor == null)
            {
                throw new ArgumentNullException(nameof(exhibitor));
            }
            if (exhibitors == null)
            {
                exhibitors = new List<Exhibitor>();
            }
            // An exhibitor with the same CompanyId and EventId is ignored, so adding the same one
            // twice leaves a single row.
            if (exhibitors.Any(ex => ex.CompanyId == exhibitor.CompanyId && ex.EventId == exhibitor.EventId))
            {
                return;
            }
            exhibitors.Add(exhibitor);
            // The new row points at the last index. RefreshList rebuilds every row whenever its
            // preconditions hold, so this entry only survives when it returns early.
            specifications.Add(new ExhibitorViewSpecification(ViewTypeExhibitor, exhibitors.Count() - 1));
            RefreshList();
        }

        public void SetAdvertisements(IEnumerable<Advertisement> advertisements)
        {
            if (advertisements == null)
            {
                throw new ArgumentNullException(nameof(advertisements));
            }
            this.advertisements = advertisements;
            RefreshList();
        }

        /// <summary>
        /// Rebuilds every row from scratch and redraws the whole list. It does nothing until both
        /// exhibitors and advertisements have been set (only the exhibitors under the None strategy).
        /// </summary>
        private void RefreshList()
        {
            if (exhibitors == null || (advertisements == null && adStrategy != AdvertisingStrategy.None))
            {
                return;
            }
            // Under the None strategy the short-circuit means advertisements is never read, so a
            // null value is harmless here.
            if (adStrategy == AdvertisingStrategy.None || !advertisements.Any())
            {
                specifications = exhibitors.Select((ex, index) => new ExhibitorViewSpecification(ViewTypeExhibitor, index)).ToList();
                NotifyDataSetChanged();
                return;
            }
            if (!exhibitors.Any())
            {
                specifications = advertisements.Select((ad, index) => new ExhibitorViewSpecification(ViewTypeAdvertiser, index)).ToList();
                NotifyDataSetChanged();
                return;
            }

            if (adStrategy == AdvertisingStrategy.RandomHeader)
            {
                // One randomly chosen ad sits above all the exhibitors; for example, 3 ads and 5
                // exhibitors give 6 rows.
                int adIndex = new Random().Next(advertisements.Count());
                specifications.Clear();
                specifications.Add(new ExhibitorViewSpecification(ViewTypeAdvertiser, adIndex));
                specifications.AddRange(exhibitors.Select((ex, index) => new ExhibitorViewSpecification(ViewTypeExhibitor, index)));
                NotifyDataSetChanged();
                return;
            }
            int advertIndex = 0;
            int exhibitorIndex = 0;
            Func<int> getAdvertIndex;
            if (adStrategy == AdvertisingStrategy.TenToOneMixRandom)
            {
                Random random = new Random();
                List<int> availableIndexes = Enumerable.Range(0, advertisements.Count()).ToList();
                // Each index is drawn without replacement and removed from the pool, so within one
                // rebuild the random draws never repeat an ad.
                getAdvertIndex = () =>
                {
                    int candidate = random.Next(availableIndexes.Count());
                    int returnValue = availableIndexes.ElementAt(candidate);
                    availableIndexes.RemoveAt(candidate);
                    return returnValue;
                };
            }
            else
            {
                // In sequential mode, indices come out as 0, 1, 2 in order, and advertIndex ends
                // up counting how many ads have been used so far.
                getAdvertIndex = () => advertIndex++;
            }
            //Show first ad
            specifications.Clear();
            // At most two exhibitors come before the first ad; with a single exhibitor, the ad
            // follows it directly.
            specifications.Add(new ExhibitorViewSpecification(ViewTypeExhibitor, exhibitorIndex++));
            if (exhibitors.Count() > 1)
            {
                specifications.Add(new ExhibitorViewSpecification(ViewTypeExhibitor, exhibitorIndex++));
            }
            specifications.Add(new ExhibitorViewSpecification(ViewTypeAdvertiser, getAdvertIndex()));
            IEnumerable<Exhibitor> remainingExhibitors = exhibitors.Skip(exhibitorIndex);
            IEnumerable<Advertisement> remainingAds = advertisements.Skip(advertIndex);

            // The round count is one more than the number of whole tens left, but the Zip below
            // stops once the remaining ads run out. Example, TenToOneMix with 25 exhibitors and 3
            // ads: the header takes exhibitors 0-1 and ad 0, leaving 23 exhibitors and 2 ads.
            // fullRounds is 3, but Zip yields only 2 rounds: exhibitors 2-11 with ad 1, then 12-21
            // with ad 2. The remainder adds exhibitors 22-24, for 28 rows in all.
            int fullRounds = remainingExhibitors.Count() / 10 + 1;
            int numberOfAds = remainingAds.Count();
            //Show loop for 10-1
            List<ExhibitorViewSpecification> roundSpecifications = Enumerable.Range(0, fullRounds)
                .Zip(Enumerable.Range(0, numberOfAds), (exhIndex, adIndex) =>
                    {
                        // Take(10) binds to the current remainingExhibitors before the variable is
                        // reassigned below. The index counters only advance when ToList
                        // enumerates, which happens round by round in order.
                        var returnValue = remainingExhibitors.Take(10).Select(exh => new ExhibitorViewSpecification(ViewTypeExhibitor, exhibitorIndex++))
                            .Concat(remainingAds.Take(1).Select(ad => new ExhibitorViewSpecification(ViewTypeAdvertiser, getAdvertIndex())));
                        remainingExhibitors = remainingExhibitors.Skip(10);
                        remainingAds = remainingAds.Skip(1);
                        return returnValue;
                    })
                .SelectMany(specs => specs).ToList();

            specifications.AddRange(roundSpecifications);

            //Show remainder
            specifications.AddRange(remainingExhibitors.Select(exh => new ExhibitorViewSpecification(ViewTypeExhibitor, exhibitorIndex++)));
            specifications.AddRange(remainingAds.Select(ad => new ExhibitorViewSpecification(ViewTypeAdvertiser, getAdvertIndex())));
            NotifyDataSetChanged();
        }

        /// <summary>
        /// As used by RefreshList: TenToOneMix places ads in order after the first two exhibitors
        /// and then after each group of ten. TenToOneMixRandom does the same with ads drawn in
        /// random order. RandomHeader puts one random ad first, and None shows exhibitors only.
        /// </summary>
        public enum AdvertisingStrategy
        {
            TenToOneMix,
            TenToOneMixRandom,
            RandomHeader,
            None
        }

        /// <summary>
        /// An immutable row description. CollectionIndex indexes into exhibitors for exhibitor rows
        /// and into advertisements for ad rows.
        /// </summary>
        private class ExhibitorViewSpecification
        {
            public int ViewType { get; }
            public int CollectionIndex { get; }

            public ExhibitorViewSpecification(int viewType, int collectionIndex)
            {
                ViewType = viewType;
                CollectionIndex = collectionIndex;
            }
        }
    }
}
