/*
 * Forwards analytics calls to one Segment client built from the configured write key. Each Track
 * or Screen call names its event or screen by the enum member's name and tags it with the user
 * read from the authentication store at that moment. When fake providers are active the client
 * stays null and every call does nothing.
 */
using System;
using System.Collections.Generic;
using NorviMex.Common.Configuration;
using NorviMex.Common.DataAccess;

namespace NorviMex.Common.Instrumentation.Segment
{
    /// <summary>
    /// Hands events and screens to the Segment client, on behalf of the logged-in user. Under
    /// fake providers there is no write key, so nothing is sent.
    /// </summary>
    internal class SegmentInstrumentationSink : IInstrumentationSink
    {
        private readonly global::Segment.Client client;
        private readonly IAuthenticationStore authStore;

        public SegmentInstrumentationSink(IConfigurationProvider configurationProvider, IAuthenticationStore authStore)
        {
            if (configurationProvider == null)
            {
                throw new ArgumentNullException(nameof(configurationProvider));
            }

            if (authStore == null)
            {
                throw new ArgumentNullException(nameof(authStore));
            }

            this.authStore = authStore;

            // Track and Screen call the client through ?. because it is left null here.
            if (!configurationProvider.FakeProvidersActive)
            {
                this.client = new global::Segment.Client(configurationProvider.SegmentIOWriteKey);
            }
        }

        public void Track(InstrumentationEvent instEvent, IDictionary<string, object> properties = null)
        {
            this.client?.Track(CurrentUserId, instEvent.ToString(), properties);
        }

        public void Screen(ScreenName screen, IDictionary<string, object> properties = null)
        {
            this.client?.Screen(CurrentUserId, screen.ToString(), properties);
        }

        /// <summary>
        /// Null when nobody is logged in or no profile is cached, so such events carry no user id.
        /// </summary>
        private string CurrentUserId => this.authStore.UserIsLoggedIn ? this.authStore.CachedProfile?.Username : null;
    }
}
