namespace NorviMex.Common.Caching.Memory
{
    using DataModels;
    using DataModels.Contacts;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides an in-memory service for storing and accessing contacts cache.
    /// </summary>
    internal partial class InMemoryContactsCache : IContactsCache
    {
        #region Private fields

        /// <summary>
        /// The in-memory profiles cache.
        /// </summary>
        private List<NorviMexProfile> profilesCache;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InMemoryContactsCache"/> class.
        /// </summary>
        public InMemoryContactsCache()
        {
            // Starts empty; contents live only as long as this instance, so nothing survives a
            // restart.
            this.profilesCache = new List<NorviMexProfile>();
        }

        #endregion

        #region IContactsCache implementation

        public Task InitializeAsync()
        {
            // This method does nothing, since cache is in-memory and no file-system is involved.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Throws on a null contact, since the note is written onto it before anything else. The
        /// passed object itself is stored and mutated, not a copy.
        /// </summary>
        public Task AddContactToCacheAsync(NorviMexProfile contact, string associatedNote, bool sentToServer)
        {
            // Ensure the email is the correct one
            contact.AssociatedNote = associatedNote;

            // First Delete the contact if it was already stored (this will "update" the associated note)
            this.profilesCache.RemoveAll(profile => profile.Username == contact.Username);

            // Remove-then-add keeps at most one entry per username and moves the updated contact
            // to the end of the list.
            this.profilesCache.Add(contact);

            return Task.FromResult(0);
        }

        public Task<IEnumerable<NorviMexProfile>> GetAllCachedContactsAsync()
        {
            // Returns the live list, so callers see later adds and removes, and enumerating it
            // while this cache is modified will throw.
            return Task.FromResult<IEnumerable<NorviMexProfile>>(this.profilesCache);
        }

        public Task RemoveContactFromCacheAsync(string username)
        {
            // Removing an unknown username is a no-op rather than an error.
            this.profilesCache.RemoveAll(profile => profile.Username == username);
            return Task.FromResult(0);
        }

        /// <summary>
        /// Clears first, so a null newContacts leaves the cache empty and then throws from
        /// AddRange. Duplicates in newContacts are kept as given.
        /// </summary>
        public Task ReplaceContactsAsync(IEnumerable<NorviMexProfile> newContacts)
        {
            // Delete everything.
            this.profilesCache.Clear();

            // Add back the new contacts.
            this.profilesCache.AddRange(newContacts);

            return Task.FromResult(0);
        }
        #endregion
    }
}
