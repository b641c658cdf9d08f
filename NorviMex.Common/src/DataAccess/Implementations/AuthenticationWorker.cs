/*
 * Talks to the web service for login, registration, token refresh, profile reads and updates,
 * logout and password reset, and keeps the signed-in profile in the authentication store. Login,
 * registration and refresh all pass their responses through ProcessAuthResponseAsync, which takes
 * the token from a response header, deserializes the profile body and replaces the stored profile.
 * GetAuthTokenAsync reads that stored profile and, once the token has expired and a refresh token
 * is present, calls RequestNewTokenAsync and then reads the store again. Listeners hear of a login
 * after a login or registration succeeds, and of a logout after the store is cleared; a listener
 * that throws is skipped and the rest still run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using NorviMex.Common.Caching;
using NorviMex.Common.Configuration;
using NorviMex.Common.DataListeners;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.Exceptions;
using NorviMex.Common.PushMessaging;
using NorviMex.Common.Utility;

namespace NorviMex.Common.DataAccess.Implementations
{
    /// <summary>
    /// Manages the authentication data between the local device and the NorviMex web service
    /// </summary>
    public class AuthenticationWorker : IAuthenticationWorker
    {
        #region Private Fields

        /// <summary>
        /// Serializes every request body and deserializes every profile the service returns.
        /// </summary>
        private IJsonCodec jsonCodec;

        private IHttpRequestProcessor requestProcessor;

        private IConfigurationProvider configurationProvider;

        /// <summary>
        /// Holds the one stored profile: ProcessAuthResponseAsync replaces it, GetAuthTokenAsync
        /// and LogoutAsync read it, and LogoutAsync clears it.
        /// </summary>
        private IAuthenticationStore authenticationStore;

        /// <summary>
        /// Kept as the sequence given and enumerated on each login, registration and logout.
        /// </summary>
        private IEnumerable<IAuthStateListener> authStateListeners;

        #endregion


        #region Constructor

        /// <summary>
        /// Constructs a new AuthenticationWorker
        /// </summary>
        /// <param name="requestProcessor">the IHttpRequestProcessor to be used when making HTTP requests</param>
        /// <param name="configurationProvider">the IConfigurationProvider implementation to be used when providing configuration options to this object</param>
        /// <param name="jsonCodec">the IJsonCodec implementation to be used when serializing/deserializing JSON objects</param>
        /// <param name="authenticationStore">the IAuthenticationStore implementation to be used when storing authentication data</param>
        /// <param name="authStateListeners">a collection of IAuthStateListener implementations which will be notified whenever the user's
        /// authentication state changes</param>
        /// <exception cref="System.ArgumentNullException">thrown if any of the constructor parameters are null</exception>
        public AuthenticationWorker(IHttpRequestProcessor requestProcessor,
            IConfigurationProvider configurationProvider,
            IJsonCodec jsonCodec, 
            IAuthenticationStore authenticationStore, 
            IEnumerable<IAuthStateListener> authStateListeners)
        {
            // Every dependency is checked before any field is set, so a failed construction never
            // reaches the static controller assignment below.
            if (requestProcessor == null)
                throw new ArgumentNullException("requestProcessor");

            if (configurationProvider == null)
                throw new ArgumentNullException("configurationProvider");

            if (jsonCodec == null)
                throw new ArgumentNullException("jsonCodec");

            if (authenticationStore == null)
                throw new ArgumentNullException("authenticationStore");

            if (authStateListeners == null)
                throw new ArgumentNullException("authStateListeners");

            this.jsonCodec = jsonCodec;
            this.requestProcessor = requestProcessor;
            this.configurationProvider = configurationProvider;
            this.authenticationStore = authenticationStore;
            this.authStateListeners = authStateListeners;

            // The push-registration controller reads this when it registers a token, also after a
            // sign-up or at a start with a user logged in, before any login.
            PushMessagingRegistrationController.requestProcessor = requestProcessor;
        }
        #endregion


        #region Public methods

        /// <summary>
        /// Returns the stored token, first refreshing it through RequestNewTokenAsync when it has
        /// expired and a refresh token is stored. Before the expiry date the stored token is
        /// returned as it is.
        /// </summary>
        public async Task<string> GetAuthTokenAsync()
        {
            var storedProfile = await authenticationStore.GetStoredProfileAsync();

            // The test is <=, so a token whose expiry equals the current local time already counts
            // as expired.
            if (storedProfile.TokenExpirationDate <= DateTime.Now)
            {
                // With no refresh token nothing can be renewed, so the expired token is returned
                // as it is and the caller's request goes out with it.
                if (string.IsNullOrEmpty(storedProfile.RefreshToken))
                {
                    return storedProfile.AuthToken;
                }
                else
                {
                    // RequestNewTokenAsync writes the new profile to the store and returns
                    // nothing, which is why the store is read again below instead of using
                    // storedProfile.
                    await RequestNewTokenAsync(storedProfile.AuthToken,
                        storedProfile.RefreshToken);
                }
            }

            // After a refresh this picks up the new token; on the unexpired path it is a second
            // read of the same profile.
            storedProfile = await authenticationStore.GetStoredProfileAsync();
            return storedProfile.AuthToken;
        }

        /// <summary>
        /// Shared by login, registration and token refresh. The response must carry the
        /// X-NORVIMEX-TOKEN header; if it is absent, GetValues throws before anything is saved.
        /// </summary>
        private async Task<NorviMexProfile> ProcessAuthResponseAsync(HttpResponseMessage authResponse)
        {
            // we expect the token to be returned in a custom header field
            var authToken = authResponse.Headers.GetValues("X-NORVIMEX-TOKEN").First();

            // The body holds the profile JSON, and the header token is copied onto it before it is
            // saved, so the stored profile carries the token that GetAuthTokenAsync later returns.
            string authResponseContent = await authResponse.Content.ReadAsStringAsync();
            var newProfile = jsonCodec.DeserializeObject<NorviMexProfile>(authResponseContent);
            newProfile.AuthToken = authToken;

            // save the new profile
            await authenticationStore.ReplaceStoredProfileAsync(newProfile);

            return newProfile;
        }

        /// <summary>
        /// Awaits each listener's OnUserLoggedInAsync in turn before calling the next, and swallows
        /// any exception, so one failing listener neither blocks the others nor fails a login that
        /// has already been stored.
        /// </summary>
        private async Task RunLoginHooksAsync(NorviMexProfile userProfile)
        {
            foreach (var listener in authStateListeners)
            {
                try
                {
                    await listener.OnUserLoggedInAsync(userProfile);
                }
                catch (Exception)
                {
                    // hook throw an exception, we can't do anything about it
                }
            }
        }

        /// <summary>
        /// Posts the credentials to /api/login; on success the profile and token are stored before
        /// the listeners run, so the store already holds the new profile when they are called.
        /// </summary>
        public async Task<NorviMexProfile> LoginAsync(string username,
            string password)
        {
            var loginUrl = string.Concat(configurationProvider.WebServiceBase,
                "/api/login");

            // set up the push-registration controller
            PushMessagingRegistrationController.authWorker = this;

            var loginRequest = new LoginRequest(username, password);

            var serializedRequestBody = jsonCodec.SerializeObject(loginRequest);

            var requestMessage = new HttpRequestMessage(HttpMethod.Post, loginUrl)
            {
                Content = new StringContent(serializedRequestBody, Encoding.UTF8, "application/json"),
            };

            var response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            // This check must come before EnsureSuccessStatusCode, which would otherwise turn a
            // 404 into a plain HttpRequestException; any other non-success status still throws
            // there.
            if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
            {
                throw new AccountNotFoundException();
            }

            response.EnsureSuccessStatusCode();

            var newProfile = await ProcessAuthResponseAsync(response);

            await RunLoginHooksAsync(newProfile);

            return newProfile;
        }

        /// <summary>
        /// Posts the request to /api/v2/user and, on success, handles the response the same way as
        /// a login: the header token and profile are stored and the login listeners are notified,
        /// so the new user ends up signed in. Unlike LoginAsync, it does not set the push
        /// controller's authWorker.
        /// </summary>
        public async Task<NorviMexProfile> RegisterAsync(NorviMexRegistrationRequest registrationRequest)
        {
            if (registrationRequest == null)
                throw new ArgumentNullException("registrationRequest");

            var serializedRequestBody = jsonCodec.SerializeObject(registrationRequest);
            var requestContent = new StringContent(serializedRequestBody, Encoding.UTF8, "application/json");

            var registerUrl = string.Concat(configurationProvider.WebServiceBase,
                "/api/v2/user");

            var requestMessage = new HttpRequestMessage(HttpMethod.Post, registerUrl);
            requestMessage.Content = requestContent;

            var response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            // A 409 Conflict becomes EmailAlreadyUsedException; as in LoginAsync, this check has
            // to run before EnsureSuccessStatusCode.
            if (response.StatusCode == System.Net.HttpStatusCode.Conflict)
            {
                throw new EmailAlreadyUsedException();
            }

            response.EnsureSuccessStatusCode();

            var newProfile = await ProcessAuthResponseAsync(response);

            await RunLoginHooksAsync(newProfile);
            return newProfile;
        }

        /// <summary>
        /// Goes through GetAuthTokenAsync, so an expired token may be refreshed, and the store
        /// updated, before the profile is fetched.
        /// </summary>
        public async Task<NorviMexProfile> GetCurrentUserProfileAsync()
        {
            var authToken = await GetAuthTokenAsync();
            return await GetUserProfileForTokenAsync(authToken);
        }

        /// <summary>
        /// Fetches the profile for whatever token it is given and leaves the store alone; the token
        /// goes in the X-NORVIMEX-TOKEN header and is also set as the returned profile's AuthToken.
        /// </summary>
        public async Task<NorviMexProfile> GetUserProfileForTokenAsync(string authToken)
        {
            var userProfileUrl = string.Concat(configurationProvider.WebServiceBase, @"/api/user");

            var requestMessage = new HttpRequestMessage(HttpMethod.Get, userProfileUrl);
            requestMessage.Headers.Add("X-NORVIMEX-TOKEN", authToken);

            var response = await requestProcessor.SendHTTPRequestAsync(requestMessage);
            response.EnsureSuccessStatusCode();

            var responseAsString = await response.Content.ReadAsStringAsync();
            var profile = jsonCodec.DeserializeObject<NorviMexProfile>(responseAsString);
            profile.AuthToken = authToken;
            return profile;
        }

        /// <summary>
        /// The profile returned by the server keeps the caller's AuthToken, RefreshToken and token
        /// expiry. The store is not updated with the new profile.
        /// </summary>
        public async Task<NorviMexProfile> UpdateProfileAsync(NorviMexProfile updatedProfile)
        {
            if (updatedProfile == null)
                throw new ArgumentNullException("updatedProfile");

            var updateProfileUrl = string.Concat(configurationProvider.WebServiceBase,
                "/api/v2/user/profile");

            var serialized = jsonCodec.SerializeObject(updatedProfile);
            var requestContent = new StringContent(serialized, Encoding.UTF8, "application/json");
            var requestMessage = new HttpRequestMessage(HttpMethod.Put, updateProfileUrl);
            await requestMessage.AuthenticateAsync(this);
            requestMessage.Content = requestContent;

            var response = await requestProcessor.SendHTTPRequestAsync(requestMessage);
            response.EnsureSuccessStatusCode();

            var responseContent = await response.Content.ReadAsStringAsync();
            var serverResponseProfile = jsonCodec.DeserializeObject<NorviMexProfile>(responseContent);
            serverResponseProfile.AuthToken = updatedProfile.AuthToken;
            serverResponseProfile.RefreshToken = updatedProfile.RefreshToken;
            serverResponseProfile.TokenExpirationDate = updatedProfile.TokenExpirationDate;
            return serverResponseProfile;
        }

        /// <summary>
        /// The profile is read before the store is cleared so that listeners receive the user who
        /// logged out. If the server call fails, EnsureSuccessStatusCode throws before the clear,
        /// and the stored profile is kept.
        /// </summary>
        public async Task LogoutAsync()
        {
            var currentProfile = await authenticationStore.GetStoredProfileAsync();

            var requestMessage = new HttpRequestMessage(HttpMethod.Post,
                string.Concat(configurationProvider.WebServiceBase, @"/api/logout"));
            await requestMessage.AuthenticateAsync(this);

            var response = await requestProcessor.SendHTTPRequestAsync(requestMessage);
            response.EnsureSuccessStatusCode();

            await authenticationStore.ClearStoredProfileAsync();

            foreach (var listener in authStateListeners)
            {
                // don't let a listener interrupt the others
                try
                {
                    // Called without await, unlike the login hook, and wrapped in its own try so
                    // each listener is reached.
                    listener.OnUserLoggedOut(currentProfile);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Sends an anonymous object with a single email property to /api/v2/resetpw without
        /// authenticating the request; only the status code is checked and the response body is
        /// ignored.
        /// </summary>
        public async Task RecoverPasswordAsync(string email)
        {
            var body = new { email = email };

            var recoverPasswordUrl = string.Concat(configurationProvider.WebServiceBase,
                "/api/v2/resetpw");

            var serializedRequestBody = jsonCodec.SerializeObject(body);
            var requestContent = new StringContent(serializedRequestBody, Encoding.UTF8, "application/json");
            var requestMessage = new HttpRequestMessage(HttpMethod.Post, recoverPasswordUrl);
            requestMessage.Content = requestContent;

            var response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Both tokens are required, and the expired one is sent along with the refresh token. The
        /// response is stored the same way as after a login, but no listeners are notified and
        /// nothing is returned, so callers read the new token from the store, as GetAuthTokenAsync
        /// does.
        /// </summary>
        public async Task RequestNewTokenAsync(string expiredToken, string refreshToken)
        {
            if (String.IsNullOrEmpty(expiredToken))
            {
                throw new ArgumentException("expiredToken");
            }

            if (String.IsNullOrEmpty(refreshToken))
            {
                throw new ArgumentException("refreshToken");
            }

            var refreshTokenUrl = string.Concat(configurationProvider.WebServiceBase,
                "/public/api/mobile/refreshtoken");

            var refreshParams = new
            {
                AuthTokenExpired = expiredToken,
                AuthTokenRefresh = refreshToken
            };

            var serialized = jsonCodec.SerializeObject(refreshParams);

            var requestMessage = new HttpRequestMessage(HttpMethod.Post, refreshTokenUrl)
                                     {
                                         Content = new StringContent(serialized,
                                                         Encoding.UTF8,
                                                         "application/json")
                                     };

            var response = await requestProcessor.SendHTTPRequestAsync(requestMessage);

            // A failed refresh throws here, and the old stored profile stays in place.
            response.EnsureSuccessStatusCode();

            await ProcessAuthResponseAsync(response);
        }

        #endregion
    }
}
