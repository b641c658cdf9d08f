/*
 * Keeps the signed-in profile in one in-memory field that every member reads or writes, so nothing
 * outlives the instance. ReplaceStoredProfileAsync sets that field and ClearStoredProfileAsync
 * sets it to null. While it is null, the token and profile getters throw
 * AuthenticationRequiredException, and UserIsLoggedIn and HasStoredProfileAsync report the same
 * null test without throwing.
 */
using NorviMex.Common.DataModels;
using System;
using System.Threading.Tasks;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakeAuthenticationStore : IAuthenticationStore
    {
        NorviMexProfile cachedProfile;
        public NorviMexProfile CachedProfile
        {
            get
            {
                if (this.cachedProfile == null)
                {
                    throw new AuthenticationRequiredException();
                }

                return this.cachedProfile;
            }
        }

        public Task ClearStoredProfileAsync()
        {
            this.cachedProfile = null;
            return Task.FromResult(this.cachedProfile);
        }

        public bool UserIsLoggedIn
        {
            get
            {
                return this.cachedProfile != null;
            }
        }

        /// <summary>
        /// This method is not async, so with no profile the exception is thrown at the call itself
        /// rather than stored in a returned task; the same holds for GetStoredProfileAsync.
        /// </summary>
        public Task<string> GetAuthTokenAsync()
        {
            if (this.cachedProfile == null)
            {
                throw new AuthenticationRequiredException();
            }

            return Task.FromResult(this.cachedProfile.AuthToken);
        }

        public Task<NorviMexProfile> GetStoredProfileAsync()
        {
            if (this.cachedProfile == null)
            {
                throw new AuthenticationRequiredException();
            }

            return Task.FromResult(this.cachedProfile);
        }

        public Task<Boolean> HasStoredProfileAsync()
        {
            return Task.FromResult(this.cachedProfile != null);
        }

        /// <summary>
        /// A null newProfile is accepted and acts like clearing the stored profile.
        /// </summary>
        public Task<NorviMexProfile> ReplaceStoredProfileAsync(NorviMexProfile newProfile)
        {
            this.cachedProfile = newProfile;
            return Task.FromResult(this.cachedProfile);
        }
    }
}
