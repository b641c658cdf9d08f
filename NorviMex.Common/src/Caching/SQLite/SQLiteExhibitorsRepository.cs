/*
 * Serves exhibitor, country, pavilion, advertisement and user-interest data for an event from a
 * local SQLite cache. Every read and write is passed as a lambda to the work processor, either as
 * a query that returns a value or as a command, so the repository never holds a connection itself.
 * Methods that return exhibitors first load cached exhibitor rows and then pass each one through
 * ResolveExhibitor. ResolveExhibitor runs further queries for phone numbers, for products when
 * asked, and for the current user's interest flag, then builds the domain Exhibitor. Interest
 * lookups use the profile from the authentication store, while MarkUserInterestAsync takes the
 * user id from its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorviMex.Common.Caching.SQLite.Internals;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.Internationalization;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.Utility;
using NorviMex.Common.Caching.SQLite.Internals.Models;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Configuration;

namespace NorviMex.Common.Caching.SQLite
{
    /// <summary>
    /// Implements IExhibitorsRepository over cached tables only; it does not call any web service
    /// directly.
    /// </summary>
    internal class SQLiteExhibitorsRepository : IExhibitorsRepository
    {
        /// <summary>
        /// Runs each query or command lambda against a SQLite connection and returns its result as
        /// a task.
        /// </summary>
        private ISQLiteWorkProcessor workProcessor;

        private IDeviceInformationProvider deviceInfoProvider;

        private IConfigurationProvider configurationProvider;

        private IAuthenticationStore authStore;

        /// <summary>
        /// Used only when converting cached advertisements to models.
        /// </summary>
        private IDateTimeZoneConverter dateTimeConverter;

        /// <summary>
        /// Number of random country picks in GetRecommendedExhibitorsAsync. Picks are made with
        /// replacement, so the same country can come up more than once.
        /// </summary>
        private const int RandomCountriesCount = 5;

        /// <summary>
        /// The constructor checks only the first three services for null. The date converter and
        /// configuration provider are stored as given.
        /// </summary>
        public SQLiteExhibitorsRepository(ISQLiteWorkProcessor workProcessor, IDeviceInformationProvider deviceInfoProvider, IAuthenticationStore authStore, IDateTimeZoneConverter dateTimeConverter, IConfigurationProvider configurationProvider)
        {
            if (workProcessor == null)
            {
                throw new ArgumentNullException("workProcessor");
            }
            if (deviceInfoProvider == null)
            {
                throw new ArgumentNullException("deviceInfoProvider");
            }
            if (authStore == null)
            {
                throw new ArgumentNullException("authStore");
            }

            this.workProcessor = workProcessor;
            this.deviceInfoProvider = deviceInfoProvider;
            this.authStore = authStore;
            this.dateTimeConverter = dateTimeConverter;
            this.configurationProvider = configurationProvider;
        }

        public Task<IEnumerable<TaggedValue>> GetCountriesForEventAsync(long eventId)
        {
            return this.workProcessor.PostSQLiteQuery<IEnumerable<TaggedValue>>(
            (connection) =>
            {
                // The list is built inside the lambda, so the table is read on the connection's
                // work item. The projection to TaggedValue then runs over that in-memory list,
                // ordered by country name.
                var cachedCountries = connection.Table<CachedExhibitorCountry>().Where(eC => eC.EventId == eventId).OrderBy(eC => eC.CountryName).AsEnumerable().ToList();
                return cachedCountries.Select(eC => new TaggedValue(eC.CountryCode, eC.CountryName));
            });
        }

        public async Task<NorviMex.Common.DataModels.Exhibitor> GetExhibitorAsync(long eventId, long companyId)
        {
            var cachedExhibitor = await this.workProcessor.PostSQLiteQuery<CachedExhibitor>((connection) => 
            {
                // AsEnumerable makes FirstOrDefault scan the rows in memory. A missing exhibitor
                // yields null, which becomes ResourceNotFoundException below.
                return connection.Table<CachedExhibitor>().AsEnumerable().FirstOrDefault(cE => cE.EventId == eventId && cE.CompanyId == companyId);
            });
            if (cachedExhibitor == null)
            {
                throw new ResourceNotFoundException();
            }
            // Passing true makes the result include the exhibitor's products.
            return await this.ResolveExhibitor(cachedExhibitor, true);
        }

        public async Task<IEnumerable<NorviMex.Common.DataModels.Exhibitor>> GetExhibitorsForEventAsync(long eventId)
        {
            var cachedExhibitors = await this.workProcessor.PostSQLiteQuery<List<CachedExhibitor>>((connection) =>
            {
                return connection.Table<CachedExhibitor>().Where(cE => cE.EventId == eventId).AsEnumerable().ToList();
            });
            // The one-argument overload resolves without products. All resolutions start together,
            // and WhenAll returns them in the same order as the cached rows.
            var exhibitorsTasks = cachedExhibitors.Select(this.ResolveExhibitor).ToArray();
            var exhibitors = await Task.WhenAll<NorviMex.Common.DataModels.Exhibitor>(exhibitorsTasks);
            return exhibitors;
        }

        public async Task<IEnumerable<NorviMex.Common.DataModels.Exhibitor>> GetFilteredExhibitorsAsync(ExhibitorsFilterRequest filterRequest)
        {
            var cachedExhibitors = await this.workProcessor.PostSQLiteQuery<List<CachedExhibitor>>((connection) =>
            {
                // Each optional filter narrows the query only when it is set. A null or empty
                // string, or a null pavilion id, leaves that field unrestricted.
                var query = connection.Table<CachedExhibitor>().Where(cE => cE.EventId == filterRequest.EventId);
                if (!String.IsNullOrEmpty(filterRequest.CountryCode))
                {
                    query = query.Where(cE => cE.CountryCode == filterRequest.CountryCode);
                }
                if (filterRequest.PavilionId.HasValue)
                {
                    query = query.Where(cE => cE.PavilionId == filterRequest.PavilionId.Value);
                }
                if (!String.IsNullOrEmpty(filterRequest.TextFilter))
                {
                    // Lowercasing both sides gives a case-insensitive substring match, so a
                    // TextFilter of "ACME" matches the name "Acme Tools".
                    query = query.Where(cE => cE.Name.ToLower().Contains(filterRequest.TextFilter.ToLower()));
                }
                if (!String.IsNullOrEmpty(filterRequest.Universe))
                {
                    query = query.Where(cE => cE.Universe.ToLower().Contains(filterRequest.Universe.ToLower()));
                }
               
                return query.AsEnumerable().ToList();
            });
            var exhibitorsTasks = cachedExhibitors.Select(this.ResolveExhibitor).ToArray();
            var exhibitors = await Task.WhenAll<NorviMex.Common.DataModels.Exhibitor>(exhibitorsTasks);
            return exhibitors;
        }

        public Task<IEnumerable<CompoundValue>> GetPavilionsForEventAsync(long eventId)
        {
            return this.workProcessor.PostSQLiteQuery<IEnumerable<CompoundValue>>(
            (connection) =>
            {
                var cachedPavilions = connection.Table<CachedExhibitionPavilion>().Where(cP => cP.EventId == eventId).OrderBy(cP => cP.PavilionName).AsEnumerable().ToList();
                // Every pavilion row for the event must have a PavilionId, because Value is read.
                // The long id is cast to int for CompoundValue.
                return cachedPavilions.Select(cP => new CompoundValue((int)cP.PavilionId.Value, cP.PavilionName));
            });
        }

        /// <summary>
        /// This overload has the single-argument shape that Select expects as a method group, and
        /// it always skips products.
        /// </summary>
        private Task<NorviMex.Common.DataModels.Exhibitor> ResolveExhibitor(CachedExhibitor cExhibitor)
        {
            return this.ResolveExhibitor(cExhibitor, false);
        }

        private async Task<NorviMex.Common.DataModels.Exhibitor> ResolveExhibitor(CachedExhibitor cExhibitor, bool hasDetail)
        {
            if (cExhibitor == null)
            {
                throw new ArgumentNullException("cExhibitor");
            }
            // Phone rows are matched on both company and event, because a company can exhibit at
            // several events.
            var phoneNumbers = await  this.workProcessor.PostSQLiteQuery<List<string>>((connection) =>
            {
                return connection.Table<CachedExhibitorPhoneNumber>().Where(cEP => cEP.CompanyId == cExhibitor.CompanyId && cEP.EventId == cExhibitor.EventId).AsEnumerable()
                    .Select(cEP => cEP.PhoneNumber).ToList();
            });
            IEnumerable<NorviMex.Common.DataModels.ExhibitorProduct> products;
            if (hasDetail)
            {
                var cProducts = await this.workProcessor.PostSQLiteQuery<List<CachedExhibitorProduct>>((connection) =>
                {
                    // Without AsEnumerable, the where clause is applied by the table query before
                    // the rows are listed.
                    return connection.Table<CachedExhibitorProduct>().Where(cEP => cEP.CompanyId == cExhibitor.CompanyId && cEP.EventId == cExhibitor.EventId).ToList();
                });

                // Product name, field and category each become a TranslatedString built from the
                // English and Spanish columns and resolved through the device information
                // provider. The field and category compound values use id 0, and ProductId must
                // have a value.
                products = cProducts.Select(cEP => new NorviMex.Common.DataModels.ExhibitorProduct(cEP.ProductId.Value, 
                    new TranslatedString(new Dictionary<SupportedLanguage, string>()
                        {
                            { SupportedLanguage.English, cEP.NameEN},
                            { SupportedLanguage.Spanish, cEP.NameES}
                        }, this.deviceInfoProvider),
                    cEP.BrandName,
                    new TranslatedCompoundValue(0, new TranslatedString(new Dictionary<SupportedLanguage, string>()
                        {
                            { SupportedLanguage.English, cEP.FieldNameEN},
                            { SupportedLanguage.Spanish, cEP.FieldNameES}
                        }, this.deviceInfoProvider)),
                    new TranslatedCompoundValue(0, new TranslatedString(new Dictionary<SupportedLanguage, string>()
                        {
                            { SupportedLanguage.English, cEP.CategoryNameEN},
                            { SupportedLanguage.Spanish, cEP.CategoryNameES}
                        }, this.deviceInfoProvider))));
            }
            else
            {
                // An empty array rather than null, so callers can enumerate products without
                // checking.
                products = new NorviMex.Common.DataModels.ExhibitorProduct[] { };
            }
            // The stored profile is fetched once per resolved exhibitor, and its Id scopes the
            // interest check below.
            var currentUser = await this.authStore.GetStoredProfileAsync();

            var hasInterest = await this.workProcessor.PostSQLiteQuery<bool>((connection) =>
                {
                    // Any yields true if at least one interest row exists for this company, event
                    // and user.
                    return connection.Table<CachedUserExhibitorInterest>().Any(cUI => cUI.CompanyId == cExhibitor.CompanyId && cUI.EventId == cExhibitor.EventId && cUI.UserId == currentUser.Id);
                });

            return new NorviMex.Common.DataModels.Exhibitor(cExhibitor.EventId, cExhibitor.CompanyId, cExhibitor.Name, phoneNumbers, cExhibitor.ContactEmail, cExhibitor.Website, 
                cExhibitor.PhysicalAddress, cExhibitor.CountryName, cExhibitor.CountryCode, cExhibitor.StateName, cExhibitor.StandNumber, cExhibitor.PavilionName, products, cExhibitor.Universe, hasInterest, cExhibitor.ProductEN, cExhibitor.ProductES, this.deviceInfoProvider);
        }      

        /// <summary>
        /// The arguments arrive as company then event, but CachedUserExhibitorInterest is built
        /// with event first.
        /// </summary>
        public async Task MarkUserInterestAsync(long companyId, long eventId, long userId, bool hasInterest)
        {
            if (hasInterest)
            {
                CachedUserExhibitorInterest interestObject = new CachedUserExhibitorInterest(eventId, companyId, userId);
                await this.workProcessor.PostSQLiteCommand((connection) =>
                {
                    // InsertOrReplace lets marking an exhibitor again replace the existing row
                    // instead of failing on it.
                    connection.InsertOrReplace(interestObject);
                });
            }
            else
            {
                await this.workProcessor.PostSQLiteCommand((connection) =>
                {
                    // This deletes every matching row. Unmarking an exhibitor that was never
                    // marked deletes nothing and does not fail.
                    connection.Table<CachedUserExhibitorInterest>().Delete(cUI => cUI.CompanyId == companyId && cUI.EventId == eventId && cUI.UserId == userId);
                });
            }
        }

        public async Task<IEnumerable<NorviMex.Common.DataModels.Exhibitor>> GetRecommendedExhibitorsAsync(long eventId)
        {
            var eventCountries = await this.workProcessor.PostSQLiteQuery<List<CachedExhibitorCountry>>(connection =>
            {
                return connection.Table<CachedExhibitorCountry>().Where(cC => cC.EventId == eventId).ToList();
            });
            int countriesCount = eventCountries.Count();
            // With no countries, randomGenerator.Next(0, 0) would return 0 and ElementAt(0) would
            // throw on the empty list, so an empty result is returned first.
            if (countriesCount == 0)
            {
                return new NorviMex.Common.DataModels.Exhibitor[] { };
            }
            // A fresh Random is created on each call.
            Random randomGenerator = new Random();
            // Five indexes are drawn in the range [0, countriesCount). For example, with 3
            // countries the draws might be 2, 0, 2, 1, 0. Each index picks a country, and the
            // first cached exhibitor with that country code is queried for it. First throws if a
            // country has no exhibitor. The five rows are then resolved without products, so the
            // result can repeat an exhibitor.
            var exhibitors = await Task.WhenAll((await Task.WhenAll(Enumerable.Range(0, SQLiteExhibitorsRepository.RandomCountriesCount).Select(i => randomGenerator.Next(0, countriesCount))
                .Select(countryIndex => eventCountries.ElementAt(countryIndex))
                .Select(country => this.workProcessor.PostSQLiteQuery<CachedExhibitor>(connection => 
                {
                    return connection.Table<CachedExhibitor>().First(cE => cE.EventId == eventId && cE.CountryCode == country.CountryCode);
                })))).Select(this.ResolveExhibitor));
            return exhibitors;
        }

        public async Task<IEnumerable<NorviMex.Common.DataModels.Exhibitor>> GetUserInterestExhibitors(long eventId)
        {
            var currentUser = await this.authStore.GetStoredProfileAsync();
            var interestIds = await this.workProcessor.PostSQLiteQuery<List<long>>((connection) =>
                {
                    // Collects the company ids the current user marked for this event.
                    return connection.Table<CachedUserExhibitorInterest>().Where(cUI => cUI.EventId == eventId && cUI.UserId == currentUser.Id).Select(cUI => cUI.CompanyId).ToList();
                });
            var exhibitorsTasks = interestIds.Select(async eId => await this.workProcessor.PostSQLiteQuery<CachedExhibitor>(connection =>
            {
                // FirstOrDefault gives null for an interest whose exhibitor is not cached. Those
                // nulls are dropped before resolving.
                return connection.Table<CachedExhibitor>().FirstOrDefault(cE => cE.CompanyId == eId && cE.EventId == eventId);
            }));
            var exhibitors = await Task.WhenAll(exhibitorsTasks);
            // Exhibitors are resolved without products, in the order their interest ids were
            // returned.
            var interestExhibitors = await Task.WhenAll(exhibitors.Where(iE => iE != null).Select(this.ResolveExhibitor));
            return interestExhibitors;
        }

        public Task<IEnumerable<NorviMex.Common.DataModels.Advertisement>> GetAdvertisementsAsync(long eventId)
        {
            return this.workProcessor.PostSQLiteQuery<IEnumerable<NorviMex.Common.DataModels.Advertisement>>(
            (connection) =>
            {
                // Each cached row is converted with ToModel, using the date converter, inside the
                // lambda before the list is returned.
                var cachedAdvertisements = connection.Table<CachedAdvertisement>().Where(x => x.EventId == eventId).AsEnumerable().Select(cAdv => cAdv.ToModel(this.dateTimeConverter)).ToList();
                return cachedAdvertisements;
            });
        }

        /// <summary>
        /// A new AdvertisementsUri is built on every read, from the auth store's cached profile id
        /// and the configured web service base.
        /// </summary>
        public AdvertisementsUri GetAdvertisementsUri
        {
            get
            {
                var advertisementsUri = new AdvertisementsUri() { UserId = authStore.CachedProfile.Id, WebServiceBase=configurationProvider.WebServiceBase };
                return advertisementsUri;
            }
        }
    }
}
