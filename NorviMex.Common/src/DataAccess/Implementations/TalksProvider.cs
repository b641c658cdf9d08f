/*
 * Reads talks, agendas and satisfaction surveys from the public part of the web service using
 * unauthenticated GET requests and deserializes their JSON bodies. Each method builds a URL from
 * WebServiceBase and ids, sends it with no timeout argument and checks the status. The list
 * methods turn cancelled sends, WebExceptions and JSON parse failures into empty arrays, while the
 * single-item methods let every failure propagate. Agenda talk lists are regrouped by day, with a
 * header entry before each day's talks.
 */
namespace NorviMex.Common.DataAccess.Implementations
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Net.Http;

    using Newtonsoft.Json;

    using NorviMex.Common.Configuration;
    using NorviMex.Common.Utility;
    using NorviMex.Common.DataModels;
    using NorviMex.Common.PlatformServices;

    public class TalksProvider : ITalksProvider
    {
        private readonly IAuthenticationStore authStore;
        private readonly IHttpRequestProcessor httpRequestProcessor;
        private readonly IConfigurationProvider configuration;
        private readonly IDeviceInformationProvider deviceInfoProvider;
        private readonly IJsonCodec jsonCodec;

        /// <summary>
        /// All five dependencies are required, and each null one throws ArgumentNullException.
        /// </summary>
        public TalksProvider(
            IConfigurationProvider configuration,
            IHttpRequestProcessor httpRequestProcessor,
            IDeviceInformationProvider deviceInfoProvider,
            IAuthenticationStore authStore,
            IJsonCodec jsonCodec)
        {
            if (null == configuration)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            if (httpRequestProcessor == null)
            {
                throw new ArgumentNullException(nameof(httpRequestProcessor));
            }

            if (deviceInfoProvider == null)
            {
                throw new ArgumentNullException(nameof(deviceInfoProvider));
            }

            if (authStore == null)
            {
                throw new ArgumentNullException(nameof(authStore));
            }

            if (jsonCodec == null)
            {
                throw new ArgumentNullException(nameof(jsonCodec));
            }

            this.configuration = configuration;
            this.httpRequestProcessor = httpRequestProcessor;
            this.authStore = authStore;
            this.jsonCodec = jsonCodec;
            this.deviceInfoProvider = deviceInfoProvider;
        }

        /// <summary>
        /// No AuthenticateAsync call is made, so the request carries no credentials. Any failure,
        /// including a non-success status or bad JSON, reaches the caller.
        /// </summary>
        public async Task<Talk> GetTalkAsync(long talkId)
        {
            var requestUrl = this.configuration.WebServiceBase
                             + string.Format("/public/api/mobile/conference/{0}", talkId);

            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            var response = await this.httpRequestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();

            var responseBody = await response.Content.ReadAsStringAsync();
            var responseTalk = this.jsonCodec.DeserializeObject<Talk>(responseBody);

            return responseTalk;
        }

        public async Task<IEnumerable<SatisfactionSurveyOverview>> GetSatisfactionSurveyOverviewForEventAsync(long eventId)
        {
            // When offline, this returns an empty array at once without reaching the request
            // processor.
            if (!this.deviceInfoProvider.InternetConnectionAvailable)
            {
                return new SatisfactionSurveyOverview[0];
            }

            var requestUrl = this.configuration.WebServiceBase
                             + string.Format("/public/api/mobile/events/{0}/satisfactionsurvey", eventId);

            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            HttpResponseMessage response;
            // Only TaskCanceledException, such as from a timed-out send, and WebException become
            // an empty result. NetworkUnavailableException and AuthenticationRequiredException
            // still propagate.
            try
            {
                response = await this.httpRequestProcessor.SendHTTPRequestAsync(request);
            }
            catch (Exception ex) when (ex is TaskCanceledException || ex is System.Net.WebException)
            {
                return new SatisfactionSurveyOverview[0];
            }

            // A non-success status reaching this point throws HttpRequestException and is not
            // turned into an empty array.
            response.EnsureSuccessStatusCode();

            var responseBody = await response.Content.ReadAsStringAsync();
            IEnumerable<SatisfactionSurveyOverview> responseSurveyList;
            // Only Newtonsoft JsonException is caught, so malformed JSON yields an empty array
            // while any other exception propagates.
            try
            {
                responseSurveyList = this.jsonCodec.DeserializeObject<IEnumerable<SatisfactionSurveyOverview>>(responseBody);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return new SatisfactionSurveyOverview[0];
            }

            return responseSurveyList;
        }

        /// <summary>
        /// Like GetTalkAsync, this is unauthenticated and propagates every failure.
        /// </summary>
        public async Task<SatisfactionSurvey> GetSurveyAsync(long surveyId)
        {
            var requestUrl = this.configuration.WebServiceBase
                             + string.Format("/public/api/mobile/conference/{0}", surveyId);

            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            var response = await this.httpRequestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();

            var responseBody = await response.Content.ReadAsStringAsync();
            var responseSurvey = this.jsonCodec.DeserializeObject<SatisfactionSurvey>(responseBody);

            return responseSurvey;
        }

        /// <summary>
        /// Uses the same empty-array fallbacks as the survey overview method but has no up-front
        /// connectivity check, so a NetworkUnavailableException from the processor is not caught.
        /// </summary>
        public async Task<IEnumerable<Agenda>> GetAgendasAsync(long eventId)
        {
            var requestUrl = this.configuration.WebServiceBase
                             + string.Format("/public/api/event/{0}/agenda", eventId);

            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            HttpResponseMessage response;
            try
            {
                response = await this.httpRequestProcessor.SendHTTPRequestAsync(request);
            }
            catch (Exception ex) when (ex is TaskCanceledException || ex is System.Net.WebException)
            {
                return new Agenda[0];
            }

            response.EnsureSuccessStatusCode();

            var responseBody = await response.Content.ReadAsStringAsync();
            IEnumerable<Agenda> responseAgendaList;
            try
            {
                responseAgendaList = this.jsonCodec.DeserializeObject<IEnumerable<Agenda>>(responseBody);
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return new Agenda[0];
            }

            return responseAgendaList;
        }

        /// <summary>
        /// Returns the agenda's talks with day headers inserted by OrderTalksByDate, or an empty
        /// array on cancellation, WebException or malformed JSON.
        /// </summary>
        public async Task<IEnumerable<TalkOverview>> GetTalkOverviewForAgendaAsync(long eventId, long agendaId)
        {
            string requestUrl = this.configuration.WebServiceBase
                             + string.Format("/public/api/mobile/events/{0}/agenda/{1}/conferencessummary", eventId, agendaId);

            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            HttpResponseMessage response;
            try
            {
                response = await this.httpRequestProcessor.SendHTTPRequestAsync(request);
            }
            catch (Exception ex) when (ex is TaskCanceledException || ex is System.Net.WebException)
            {
                return new TalkOverview[0];
            }
            response.EnsureSuccessStatusCode();

            var responseBody = await response.Content.ReadAsStringAsync();
            IEnumerable<TalkOverview> responseTalkOverviewList;

            try
            {
                // Ordering runs inside the try, but only JsonException is caught. If the codec
                // returns null, GroupBy throws ArgumentNullException, and that propagates.
                responseTalkOverviewList = OrderTalksByDate(this.jsonCodec.DeserializeObject<IEnumerable<TalkOverview>>(responseBody));
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return new TalkOverview[0];
            }

            return responseTalkOverviewList;
        }

        /// <summary>
        /// Groups talks by calendar day, ignoring the time. For each day it emits a header
        /// TalkOverview with the day as its Title in the current culture's long date format,
        /// midnight as its StartDate and a fixed marker string as its Description, followed by that
        /// day's talks. All items are then sorted by StartDate and materialized into a list.
        /// </summary>
        public IEnumerable<TalkOverview> OrderTalksByDate(IEnumerable<TalkOverview> talks)
        {
            Func<DateTime, DateTime> extractDay = (date) => new DateTime(date.Year, date.Month, date.Day);
            // For talks at day1 09:00, day1 14:00 and day2 10:00, the result is header day1 00:00,
            // 09:00, 14:00, header day2 00:00, 10:00. OrderBy is stable, so a talk starting
            // exactly at midnight stays after its header, which was emitted first. Empty input
            // gives an empty list.
            talks = talks.GroupBy(x => extractDay(x.StartDate), x => x)
                         .SelectMany(talkGrouping => new TalkOverview[] { new TalkOverview { Title = talkGrouping.Key.ToString("D"), StartDate = talkGrouping.Key, Description = "NorvimexHeaderLayout" } }.Concat(talkGrouping))
                         .OrderBy(x => x.StartDate)
                         .ToList();

            return talks;
        }
    }
}
