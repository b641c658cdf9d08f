/*
 * Manages a user's profile and contact list through authenticated HTTP calls to the configured web
 * service. Each method gets a token from the authentication worker, builds a URL on WebServiceBase
 * and sends the request with that token in the X-NORVIMEX-TOKEN header through the request
 * processor. It then checks the status and decodes the JSON body with the codec. Profiles fetched
 * by username and by the filtered contact query are written to the persons cache. The profile
 * lookup falls back to that cache when sending fails, and the contact queries return an empty list
 * flagged as cached on a web error or timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

using NorviMex.Common.Configuration;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Caching;
using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;
using NorviMex.Common.DataModels.Responses;

using System.Threading.Tasks;

namespace NorviMex.Common.DataAccess.Implementations
{
    /// <summary>
    /// Manages attendee profiles and contacts on the server. Looked-up profiles are mirrored into
    /// the local persons cache so they can be shown offline.
    /// </summary>
    public class PersonsProvider : IPersonsProvider
    {
        /// <summary>
        /// Used only by AddPersonToContactsAsync, to turn the update date into the value sent as
        /// dateupdate.
        /// </summary>
        private IDateTimeZoneConverter dateTimeConverter;
        private IConfigurationProvider configurationProvider;
        private IHttpRequestProcessor requestProcessor;
        private IAuthenticationStore authenticationStore;
        private IAuthenticationWorker authenticationWorker;
        private IJsonCodec jsonCodec;
        private IContactsCache contactsCache;
        /// <summary>
        /// Written by the profile lookup and the filtered contact query, read when the profile
        /// lookup cannot send, and cleared for a username when the server answers 404.
        /// </summary>
        private IPersonsCache personsCache;


        /// <summary>
        /// Every dependency is required. The checks run in parameter order, so when several are
        /// null the ArgumentNullException names the first of them.
        /// </summary>
        public PersonsProvider(
            IConfigurationProvider configurationProvider, 
            IHttpRequestProcessor requestProcessor,  
            IAuthenticationStore authenticationStore,
            IAuthenticationWorker authenticationWorker,
            IJsonCodec jsonCodec,
            IContactsCache contactsCache,
            IPersonsCache personsCache,
            IDateTimeZoneConverter dateTimeConverter)
        {      
            if(configurationProvider == null)
            {
                throw new ArgumentNullException(nameof(configurationProvider));
            }

            if(requestProcessor == null)
            {
                throw new ArgumentNullException(nameof(requestProcessor));
            }

            if(authenticationStore == null)
            {
                throw new ArgumentNullException(nameof(authenticationStore));
            }

            if(authenticationWorker == null)
            {
                throw new ArgumentNullException(nameof(authenticationWorker));
            }

            if(jsonCodec == null)
            {
                throw new ArgumentNullException(nameof(jsonCodec));
            }

            if(contactsCache == null)
            {
                throw new ArgumentNullException(nameof(contactsCache));
            }

            if(personsCache == null)
            {
                throw new ArgumentNullException(nameof(personsCache));
            }

            if(dateTimeConverter == null)
            {
                throw new ArgumentNullException(nameof(dateTimeConverter));
            }

            this.configurationProvider  =   configurationProvider;
            this.requestProcessor       =   requestProcessor;
            this.authenticationStore    =   authenticationStore;
            this.authenticationWorker   =   authenticationWorker;
            this.jsonCodec              =   jsonCodec;
            this.personsCache           =   personsCache;
            this.contactsCache          =   contactsCache;
            this.dateTimeConverter      =   dateTimeConverter;
        }

        /// <summary>
        /// Any send failure falls back to the cached profile, flagged as cached and carrying the
        /// exception. A 404 removes the cached entry instead, so deleted users do not linger.
        /// </summary>
        public async Task<CacheableResponse<NorviMexProfile>> GetProfileForDocumentNumberAsync(string username)
        {
            // The token is fetched outside the try block, so a failure while getting it reaches
            // the caller instead of falling back to the cache.
            var token = await authenticationWorker.GetAuthTokenAsync();
            // For example, username "ana" gives WebServiceBase + "/api/user/barcode?username=ana".
            var url = configurationProvider.WebServiceBase+ "/api/user/barcode?username={0}";
            // The username is inserted without URL encoding.
            url = string.Format(url,username);

            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-NORVIMEX-TOKEN", token);

            // Stays null only when sending throws, and that path returns from the catch, so the
            // code below always has a response.
            HttpResponseMessage response = null;
            try
            {
                response = await requestProcessor.SendHTTPRequestAsync(request);
            }
            catch(Exception e)
            {
                // Catches every exception, including AuthenticationRequiredException and
                // NetworkUnavailableException, so callers only see failures in the returned
                // response.
                var cacheableResponse = new CacheableResponse<NorviMexProfile>(await personsCache.GetCachedProfileAsync(username), true, e);
                return cacheableResponse;
            }

            // Checked before EnsureSuccessStatusCode so that a 404 raises
            // ResourceNotFoundException rather than HttpRequestException. The cached entry is
            // removed before the throw.
            if(response.StatusCode == HttpStatusCode.NotFound)
            {
                await personsCache.RemoveProfileFromCacheAsync(username);
                throw new ResourceNotFoundException();
            }

            // Any other non-success status throws HttpRequestException here, with no cache
            // fallback and the cache left unchanged.
            response.EnsureSuccessStatusCode();

            var payload = await response.Content.ReadAsStringAsync();

            NorviMexProfile norvimexProfile = jsonCodec.DeserializeObject<NorviMexProfile>(payload);
        
            // The cache is refreshed only after a successful parse.
            await personsCache.StoreProfileIntoCacheAsync(norvimexProfile);

            // Built with the one-argument constructor, unlike the fallback path, which passes true
            // and the exception.
            return new CacheableResponse<NorviMexProfile>(norvimexProfile);
        }

        /// <summary>
        /// Sends the update time as Unix time after converting it from local time to UTC. Every
        /// text field is URL-encoded because the whole contact travels in the query string.
        /// </summary>
        public async Task AddPersonToContactsAsync(NorviMexProfile profile, DateTime updateDate, long eventId)
        {
            // The date goes from local time to UTC first, then to Unix time, so callers pass local
            // time.
            var updateUnixTime = dateTimeConverter.ConvertDateTimeToUnixTime(dateTimeConverter.ConvertFromLocalToUTCTime(updateDate));

            var token = await authenticationWorker.GetAuthTokenAsync();
            var url = configurationProvider.WebServiceBase+ "/api/contact?username={0}&associatednote={1}&dateupdate={2}&contactname={3}&contactemail={4}&contactphonenumber={5}&eventid={6}";
            // WebUtility.UrlEncode returns null for null input and string.Format writes null as
            // nothing, so a missing field becomes an empty parameter value. The update time and
            // the event id are numbers and are written as they are.
            url = string.Format(url, WebUtility.UrlEncode(profile.Username), WebUtility.UrlEncode(profile.AssociatedNote), updateUnixTime, WebUtility.UrlEncode(profile.Name), WebUtility.UrlEncode(profile.Email), WebUtility.UrlEncode(profile.LandlinePhoneNumber), eventId);

            var request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Headers.Add("X-NORVIMEX-TOKEN", token);

            // A timeout or a network error reaches the caller, as every other failure does.
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            // When the processor returns null, the method completes without error and without
            // checking anything.
            if (response != null)
            {
                // A non-success status throws HttpRequestException to the caller.
                response.EnsureSuccessStatusCode();

                var payload = await response.Content.ReadAsStringAsync();

                NorviMexProfile norvimexProfile = jsonCodec.DeserializeObject<NorviMexProfile>(payload);
            }
        }

        /// <summary>
        /// Uses the current local time as the update date.
        /// </summary>
        public Task AddPersonToContactsAsync(NorviMexProfile profile, long eventId)
        {
            // DateTime.Now is local time, which matches the local-to-UTC conversion done by the
            // overload.
            return AddPersonToContactsAsync(profile, DateTime.Now, eventId);
        }

        /// <summary>
        /// Returns a cached-flagged empty list when a timeout or WebException occurs.
        /// NetworkUnavailableException propagates instead.
        /// </summary>
        public async Task<CacheableResponse<IEnumerable<NorviMexProfile>>> GetAllContactsAsync()
        {
            // As in the profile lookup, a failure while getting the token is not caught and
            // reaches the caller.
            var token = await authenticationWorker.GetAuthTokenAsync();
            var url = configurationProvider.WebServiceBase + "/api/contact/mycontact";

            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-NORVIMEX-TOKEN", token);

            HttpResponseMessage response;
            try
            {
                response = await requestProcessor.SendHTTPRequestAsync(request);
            }
            catch (Exception ex) when (ex is WebException || ex is TaskCanceledException)
            {
                // The when filter lets every other exception type propagate. The empty array is
                // not read from any cache, even though the response is flagged as cached.
                return new CacheableResponse<IEnumerable<NorviMexProfile>>(new NorviMexProfile[0], true, ex);
            }

            // A non-success status throws HttpRequestException rather than returning the empty
            // fallback list.
            response.EnsureSuccessStatusCode();

            var payload = await response.Content.ReadAsStringAsync();
            

            // Unlike GetContactsAsync, these profiles are not written to the persons cache.
            IEnumerable<NorviMexProfile> responseContacts = jsonCodec.DeserializeObject<IEnumerable<NorviMexProfile>>(payload);

            return new CacheableResponse<IEnumerable<NorviMexProfile>>(responseContacts);
        }

        /// <summary>
        /// Has no fallback: a failure while getting the token, while sending or in the status check
        /// reaches the caller. The username is inserted without URL encoding.
        /// </summary>
        public async Task RemovePersonFromContactsAsync(string username)
        {   
            var token = await authenticationWorker.GetAuthTokenAsync();
            // For example, username "ana" gives WebServiceBase +
            // "/api/contact/delete?username=ana".
            var url = configurationProvider.WebServiceBase + string.Format("/api/contact/delete?username={0}", username);

            var request = new HttpRequestMessage(HttpMethod.Delete, url);
            request.Headers.Add("X-NORVIMEX-TOKEN", token);

            var response = await requestProcessor.SendHTTPRequestAsync(request);

            // Only the status is checked, and the response body is not read.
            response.EnsureSuccessStatusCode();
        }

        public async Task<CacheableResponse<IEnumerable<NorviMexProfile>>> GetContactsAsync(string nameFilter, IEnumerable<long> eventIds)
        {
            // With no name filter and no event ids, this does the same as GetAllContactsAsync.
            if(string.IsNullOrWhiteSpace(nameFilter) && (eventIds == null || !eventIds.Any()))
            {
                // Because this path delegates, the unfiltered list is not written to the persons
                // cache, while the filtered path below writes every profile it gets.
                return await GetAllContactsAsync();
            }

            string url = configurationProvider.WebServiceBase + "/api/contact/mycontact/filter";
            // The early return above guarantees that at least one of the two branches below sets
            // this to true.
            var hasUrlParams = false;
            var filteringByName = string.Empty;
            var filteringByEvents = string.Empty;
            if(!string.IsNullOrWhiteSpace(nameFilter))
            {
                // UrlEncode turns spaces into plus signs, for example "ana lee" gives
                // "filter=ana+lee".
                filteringByName = "filter=" + WebUtility.UrlEncode(nameFilter);
                hasUrlParams = true;
            }

            if(eventIds != null && eventIds.Any())
            {
                // Joins the event ids with commas, for example [3, 7] gives "events=3,7".
                filteringByEvents = "events=" + string.Join(",", eventIds);
                hasUrlParams = true;
            }

            if(hasUrlParams)
            {
                url += "?";
                // string.Join keeps empty entries, so a query that filters only by events becomes
                // "?&events=...".
                url +=  string.Join("&", filteringByName, filteringByEvents);
            }

            // Unlike the other methods, the token is fetched after the URL is built. The request
            // is the same either way.
            var token = await authenticationWorker.GetAuthTokenAsync();

            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-NORVIMEX-TOKEN", token);

            HttpResponseMessage response;
            try
            {
                response = await requestProcessor.SendHTTPRequestAsync(request);
            }
            catch (Exception ex) when (ex is WebException || ex is TaskCanceledException)
            {
                // Same fallback as GetAllContactsAsync: an empty array flagged as cached, with
                // every other exception type propagating.
                return new CacheableResponse<IEnumerable<NorviMexProfile>>(new NorviMexProfile[0], true, ex);
            }

            // A non-success status throws HttpRequestException, and nothing is cached.
            response.EnsureSuccessStatusCode();

            var payload = await response.Content.ReadAsStringAsync();
          

            IEnumerable<NorviMexProfile> responseContacts = jsonCodec.DeserializeObject<IEnumerable<NorviMexProfile>>(payload);

            // Every returned profile is written to the persons cache before the list is returned.
            foreach (var person in responseContacts)
            {
                // Profiles are stored one at a time. If a store throws partway through, the
                // earlier profiles stay cached and the list is not returned.
                await personsCache.StoreProfileIntoCacheAsync(person);
            }

            return new CacheableResponse<IEnumerable<NorviMexProfile>>(responseContacts);
        }
    }
}
