/*
 * Answers every exhibitor query for any event as if the event had no exhibitors. Lists of
 * exhibitors, pavilions, countries, filtered results, recommendations, interests and
 * advertisements all come back as completed tasks of empty sequences. Fetching one exhibitor or
 * marking interest throws ResourceNotFoundException.
 */
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Caching.SQLite;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Fakes
{
    /// <summary>
    /// The fake events have no exhibitors and no advertisements.
    /// </summary>
    public class FakeExhibitorsRepository : IExhibitorsRepository
    {
        public Task<IEnumerable<Exhibitor>> GetExhibitorsForEventAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<Exhibitor>());
        }

        public Task<IEnumerable<CompoundValue>> GetPavilionsForEventAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<CompoundValue>());
        }

        public Task<IEnumerable<TaggedValue>> GetCountriesForEventAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<TaggedValue>());
        }

        /// <summary>
        /// The filter request is never read, so any filter, including null, gives the same empty
        /// result.
        /// </summary>
        public Task<IEnumerable<Exhibitor>> GetFilteredExhibitorsAsync(ExhibitorsFilterRequest filterRequest)
        {
            return Task.FromResult(Enumerable.Empty<Exhibitor>());
        }

        public Task<Exhibitor> GetExhibitorAsync(long eventId, long companyId)
        {
            throw new ResourceNotFoundException();
        }

        public Task MarkUserInterestAsync(long companyId, long eventId, long userId, bool hasInterest)
        {
            // The throw happens synchronously because the method is not async. Every call fails,
            // whatever hasInterest or the ids are.
            throw new ResourceNotFoundException();
        }

        public Task<IEnumerable<Exhibitor>> GetRecommendedExhibitorsAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<Exhibitor>());
        }

        public Task<IEnumerable<Exhibitor>> GetUserInterestExhibitors(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<Exhibitor>());
        }

        public Task<IEnumerable<Advertisement>> GetAdvertisementsAsync(long eventId)
        {
            return Task.FromResult(Enumerable.Empty<Advertisement>());
        }

        /// <summary>
        /// Each read builds a new AdvertisementsUri with its parameterless constructor, so two
        /// reads never return the same instance.
        /// </summary>
        public AdvertisementsUri GetAdvertisementsUri
        {
            get
            {
                return new AdvertisementsUri();
            }
        }
    }
}
