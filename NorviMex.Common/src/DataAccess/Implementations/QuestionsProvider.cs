/*
 * Reads questions for a talk and posts a user's answers, with each method sending one HTTP request
 * through the shared request processor. Every method first asks the authentication worker for a
 * token, builds the URL from the configured service base, sends the request with the token header
 * and throws on a non-success status. Read methods decode the JSON body with the codec, and post
 * methods look only at the status code.
 */
namespace NorviMex.Common.DataAccess.Implementations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using NorviMex.Common.Configuration;
    using NorviMex.Common.DataModels;
    using NorviMex.Common.Utility;

    /// <summary>
    /// Client for question and answer endpoints. Every call sends the X-NORVIMEX-TOKEN header, and
    /// routes under /speaker/api are the speaker-side variants.
    /// </summary>
    public class QuestionsProvider : IQuestionsProvider
    {
        /// <summary>
        ///     The configuration provider
        /// </summary>
        private IConfigurationProvider configurationProvider;

        /// <summary>
        ///     The authentication store
        /// </summary>
        private IAuthenticationStore authenticationStore;

        /// <summary>
        ///     The authentication worker
        /// </summary>
        private IAuthenticationWorker authenticationWorker;

        /// <summary>
        ///     The request processor
        /// </summary>
        private IHttpRequestProcessor requestProcessor;

        /// <summary>
        ///     The json codec
        /// </summary>
        private IJsonCodec jsonCodec;

        /// <summary>
        /// Each dependency is required, and a null one throws an ArgumentNullException named after
        /// the parameter, so the methods can use the fields without null checks.
        /// </summary>
        public QuestionsProvider(
            IConfigurationProvider configurationProvider,
            IAuthenticationStore authenticationStore,
            IAuthenticationWorker authenticationWorker,
            IHttpRequestProcessor requestProcessor,
            IJsonCodec jsonCodec)
        {
            if (configurationProvider == null)
            {
                throw new ArgumentNullException("configurationProvider");
            }

            if (requestProcessor == null)
            {
                throw new ArgumentNullException("requestProcessor");
            }

            if (authenticationStore == null)
            {
                throw new ArgumentNullException("authenticationStore");
            }

            if (authenticationWorker == null)
            {
                throw new ArgumentNullException("authenticationWorker");
            }

            if (jsonCodec == null)
            {
                throw new ArgumentNullException("jsonCodec");
            }

            this.configurationProvider = configurationProvider;
            this.requestProcessor = requestProcessor;
            this.authenticationStore = authenticationStore;
            this.authenticationWorker = authenticationWorker;
            this.jsonCodec = jsonCodec;
        }

        /// <summary>
        /// Lists a talk's questions from the attendee route, decoded from the JSON body into
        /// Question items.
        /// </summary>
        public async Task<IEnumerable<Question>> GetQuestionsForTalkAsync(long talkId)
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/api/conference/{0}/questionsummary", talkId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();

            string responseAsString = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<Question>>(responseAsString);
        }

        /// <summary>
        /// Same as GetQuestionsForTalkAsync but against the /speaker/api route.
        /// </summary>
        public async Task<IEnumerable<Question>> GetQuestionsForSpeakerTalkAsync(long talkId)
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/speaker/api/conference/{0}/questionsummary", talkId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();

            string responseAsString = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<IEnumerable<Question>>(responseAsString);
        }

        /// <summary>
        /// Sends the selected answers as a comma-joined list inside the URL path, with no request
        /// body.
        /// </summary>
        public async Task PostMultipleAnswerSelectionsAsync(long questionId, IEnumerable<long> answerIds)
        {
            if (answerIds == null)
            {
                throw new ArgumentNullException("answerIds");
            }

            // Aggregate without a seed joins the ids pairwise, so {3, 7, 9} gives "3", then "3,7",
            // then "3,7,9", and question 12 posts to /api/question/12/answer/3,7,9/select. An
            // empty sequence makes Aggregate throw InvalidOperationException before any token is
            // fetched, and a single id yields the same URL as PostSingleAnswerSelectionAsync.
            var answerIdsString = answerIds.Select(answerId => answerId.ToString()).Aggregate((answers, answerId) => string.Format("{0},{1}", answers, answerId));
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/api/question/{0}/answer/{1}/select", questionId, answerIdsString);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);

            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Posts one selected answer with no body; the result is read only from the status code.
        /// </summary>
        public async Task PostSingleAnswerSelectionAsync(long questionId, long answerId)
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/api/question/{0}/answer/{1}/select", questionId, answerId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);

            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// A null or an empty answerText both throw ArgumentNullException before any token is
        /// requested.
        /// </summary>
        public async Task PostTextualAnswerAsync(long questionId, string answerText)
        {
            if (string.IsNullOrEmpty(answerText))
            {
                throw new ArgumentNullException("answerText");
            }

            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/api/question/{0}/answer/text", questionId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            // The text goes as the raw request body through StringContent, with its default
            // plain-text content type, and is not encoded by the JSON codec.
            request.Content = new StringContent(answerText);

            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Speaker-side switch: an empty POST to the route ending in enabled, whose outcome is
        /// known only from the status code.
        /// </summary>
        public async Task EnableQuestionAsync(long questionId)
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/speaker/api/question/{0}/enabled", questionId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Counterpart of EnableQuestionAsync, whose route ends in disable, and again only the
        /// status code is checked.
        /// </summary>
        public async Task DisableQuestionAsync(long questionId)
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/speaker/api/question/{0}/disable", questionId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);
            response.EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Fetches a single question by id from the attendee route and decodes it from the JSON
        /// body.
        /// </summary>
        public async Task<Question> GetQuestionAsync(long questionId)
        {
            string authToken = await this.authenticationWorker.GetAuthTokenAsync();
            string url = this.configurationProvider.WebServiceBase + string.Format("/api/question/{0}", questionId);
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, url);

            request.Headers.Add("X-NORVIMEX-TOKEN", authToken);
            var response = await requestProcessor.SendHTTPRequestAsync(request);

            response.EnsureSuccessStatusCode();

            string responseAsString = await response.Content.ReadAsStringAsync();

            return jsonCodec.DeserializeObject<Question>(responseAsString);
        }
    }
}
