/*
 * Simulates the authentication backend against a fixed in-memory table of email and password
 * pairs, pausing for FakeOperationsDelay in the calls that do work. LoginAsync and RegisterAsync
 * both consult that table but neither changes it, so a newly registered address cannot then log in
 * unless it is already listed. Current-profile lookup, token retrieval and token renewal throw
 * NotImplementedException when called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Exceptions;
using NorviMex.Common.Utility.Constants;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakeAuthenticationWorker : IAuthenticationWorker
    {
        /// <summary>
        /// Keys are emails, used both as login names and as the set of already-registered
        /// addresses; lookups use string equality, so letter case must match exactly.
        /// </summary>
        readonly Dictionary<string, string> validCredentials = new Dictionary<string, string>
        {
            { "user.one@mail.example", "PLACEHOLDER_PASSWORD" },
            { "a", "a"},
            { "user.two@mail.example", "123456" }
        };

        public System.Threading.Tasks.Task<NorviMexProfile> GetCurrentUserProfileAsync()
        {
            throw new NotImplementedException();
        }

        public async System.Threading.Tasks.Task<NorviMexProfile> RegisterAsync(NorviMexRegistrationRequest registrationRequest)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // This check runs before the banned-address test, so a listed email gets
            // EmailAlreadyUsedException. Both exceptions surface when the returned task is
            // awaited, not at the call.
            if (this.validCredentials.Any(i => i.Key == registrationRequest.Email))
            {
                throw new EmailAlreadyUsedException();
            }

            if (registrationRequest.Email == "banned.user@mail.example")
            {
                throw new Exception("'banned.user@mail.example' is banned");
            }

            // The new profile is not stored anywhere; only its name and email come from the
            // request, and the token is a constant.
            return new NorviMexProfile
            {
                AuthToken = "fakeToken",
                Name = registrationRequest.Name,
                Email = registrationRequest.Email
            };
        }

        public async System.Threading.Tasks.Task<NorviMexProfile> LoginAsync(String username, String password)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // Both key and value must match exactly. On success the profile's email is the given
            // username, while name, gender, age range and country are the same for every account.
            if (this.validCredentials.Any(x => x.Key == username && x.Value == password))
            {
                return new NorviMexProfile
                {
                    AuthToken = "fakeToken",
                    Name = "Sample User",
                    Email = username,
                    Gender = Common.DataModels.Enumerations.Gender.Male,
                    AgeRange = Common.DataModels.Enumerations.AgeRange.EighteenToTwentyFive,
                    CountryName = "CO"
                };
            }

            throw new AuthenticationRequiredException();
        }

        public async System.Threading.Tasks.Task<NorviMexProfile> UpdateProfileAsync(NorviMexProfile updatedProfile)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            return updatedProfile;
        }

        public System.Threading.Tasks.Task RecoverPasswordAsync(string email)
        {
            return Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public System.Threading.Tasks.Task LogoutAsync()
        {
            return Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public System.Threading.Tasks.Task RequestNewTokenAsync(string expiredToken, string refreshToken)
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task<string> GetAuthTokenAsync()
        {
            throw new NotImplementedException();
        }
    }
}
