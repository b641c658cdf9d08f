namespace NorviMex.Common.Caching.Memory
{
    using DataModels;
    using Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides an implementation of <see cref="IPersonsCache"/> interface
    /// that works entirely from memory. Should be used for testing purposes only.
    /// </summary>
    internal class InMemoryPersonsCache : IPersonsCache
    {
        #region Private fields

        /// <summary>
        /// The in-memory persons cache.
        /// </summary>
        private List<NorviMexProfile> personsCache;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InMemoryPersonsCache"/> class.
        /// </summary>
        internal InMemoryPersonsCache()
        {
            // Starts empty; GetCachedProfileAsync throws until a profile has been stored.
            this.personsCache = new List<NorviMexProfile>();
        }

        #endregion

        #region IPersonsCache implementation

        public Task InitializeAsync()
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Throws synchronously rather than returning a faulted task, so callers catching only on
        /// await will still see the exception at the call.
        /// </summary>
        public Task<NorviMexProfile> GetCachedProfileAsync(string username)
        {
            // A null username matches profiles whose Username is also null.
            var profile = this.personsCache.FirstOrDefault(x => x.Username == username);
            if (profile == null)
            {
                throw new ResourceNotFoundException();
            }

            return Task.FromResult(profile);
        }

        public Task RemoveProfileFromCacheAsync(string username)
        {
            // Unknown usernames are ignored; no exception is raised.
            this.personsCache.RemoveAll(profile => profile.Username == username);
            return Task.FromResult(0);
        }

        /// <summary>
        /// Keeps at most one profile per Username; storing again replaces the old entry and
        /// moves it to the end.
        /// </summary>
        public Task StoreProfileIntoCacheAsync(NorviMexProfile profile)
        {
            this.personsCache.RemoveAll(person => person.Username == profile.Username);
            this.personsCache.Add(profile);
            return Task.FromResult(0);
        }
#endregion
    }
}
