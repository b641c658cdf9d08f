/*
 * Runs question reads and answer or status writes against an injected IQuestionsProvider and turns
 * each outcome into a Response that is handed to DeliverResult. The provider is supplied by method
 * injection when the loader is constructed, and every operation afterwards relies on it. Each
 * public operation is async void: it returns to the caller at its first await, and its result only
 * ever reaches the caller through DeliverResult. Provider exceptions are caught and wrapped in the
 * same response type as a success, tagged with the same ResultType, so each call delivers exactly
 * one response. The two status toggles share the IsTogglingStatus flag, so only one activate or
 * deactivate can be awaiting at a time.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Support.V4.Content;

using Ninject;

using NorviMex.Common.DataModels;
using NorviMex.Common.DataAccess;

namespace NorviMex.Droid.Loaders
{
    /// <summary>
    /// Loads questions and submits answers in the background; every outcome is delivered through
    /// DeliverResult tagged with its ResultType.
    /// </summary>
    public class QuestionsLoader : Loader
    {
        private IQuestionsProvider questionsProvider;

        /// <summary>
        /// Injection runs inside the constructor, so the provider is already set by the time the
        /// caller can start any fetch or submit.
        /// </summary>
        public QuestionsLoader(Context owner)
            : base(owner)
        {
            Configuration.ServiceLocator.Inject(this);
        }

        /// <summary>
        /// Ninject method injection; a null provider is rejected here rather than failing later
        /// inside an async void call, where the exception would not reach the caller.
        /// </summary>
        [Inject]
        public void ProvideDependencies(IQuestionsProvider questionsProvider)
        {
            if (questionsProvider == null)
                throw new ArgumentNullException(nameof(questionsProvider));

            this.questionsProvider = questionsProvider;
        }

        /// <summary>
        /// A single DeliverResult stream carries every operation, so consumers branch on this tag.
        /// All three submit methods use ResponseSubmission, so the tag alone does not say which
        /// kind of answer was sent.
        /// </summary>
        public enum ResultType
        {
            Questions,
            SingleQuestion,
            ResponseSubmission,
            QuestionStatusToggle,
        }

        /// <summary>
        /// This gives one type to handle delivered responses whether or not they carry a payload.
        /// </summary>
        public interface IResponse : Android.Runtime.IJavaObject, IDisposable
        {
            ResultType ResponseType { get; }
        }

        /// <summary>
        /// Used for operations that produce no data; the first constructor marks success and the
        /// second carries the failure.
        /// </summary>
        public class Response : LoaderResponse, IResponse
        {
            public ResultType ResponseType { get; }

            public Response(ResultType responseType) : base()
            {
                this.ResponseType = responseType;
            }

            public Response(ResultType responseType, Exception exception) : base(exception)
            {
                this.ResponseType = responseType;
            }
        }

        /// <summary>
        /// Used for reads; TResponse is the fetched data on success, and the exception constructor
        /// carries a failure instead.
        /// </summary>
        public class Response<TResponse> : LoaderResponse<TResponse>, IResponse
        {
            public ResultType ResponseType { get; }

            public Response(ResultType responseType, TResponse response) : base(response)
            {
                this.ResponseType = responseType;
            }

            public Response(ResultType responseType, Exception exception) : base(exception)
            {
                this.ResponseType = responseType;
            }
        }

        /// <summary>
        /// talkiId is passed unchanged to whichever provider method is chosen.
        /// </summary>
        public async void FetchQuestionsForTalk(long talkiId, bool forSpeaker = false)
        {
            Response<IEnumerable<Question>> response;
            try
            {
                // forSpeaker selects the provider call. For example, FetchQuestionsForTalk(7,
                // true) awaits GetQuestionsForSpeakerTalkAsync(7), while the default false awaits
                // GetQuestionsForTalkAsync(7).
                var questions = await (forSpeaker ? this.questionsProvider.GetQuestionsForSpeakerTalkAsync(talkiId) : this.questionsProvider.GetQuestionsForTalkAsync(talkiId));

                response = new Response<IEnumerable<Question>>(ResultType.Questions, questions);
            }
            catch (Exception e)
            {
                // A failure still arrives as ResultType.Questions, so the consumer must inspect
                // the response for an exception before it reads the questions.
                response = new Response<IEnumerable<Question>>(ResultType.Questions, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// Follows the same pattern as the talk fetch: one provider call, wrapped in a Response
        /// tagged SingleQuestion whether it succeeds or fails.
        /// </summary>
        public async void FetchQuestion(long questionId)
        {
            Response<Question> response;
            try
            {
                var result = await this.questionsProvider.GetQuestionAsync(questionId);

                response = new Response<Question>(ResultType.SingleQuestion, result);
            }
            catch (Exception e)
            {
                response = new Response<Question>(ResultType.SingleQuestion, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// The provider takes questionId first; these public methods take it last, so argument
        /// order differs between the two layers.
        /// </summary>
        public async void SubmitMultipleSelectionAnswers(long[] selectedIds, long questionId)
        {
            Response response;
            try
            {
                await this.questionsProvider.PostMultipleAnswerSelectionsAsync(questionId, selectedIds);
                response = new Response(ResultType.ResponseSubmission);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.ResponseSubmission, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// Provider arguments are in the order questionId, selectedId, the reverse of this method's
        /// parameters.
        /// </summary>
        public async void SubmitSingleSelectionAnswer(long selectedId, long questionId)
        {
            Response response;
            try
            {
                await this.questionsProvider.PostSingleAnswerSelectionAsync(questionId, selectedId);
                response = new Response(ResultType.ResponseSubmission);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.ResponseSubmission, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// textualAnswer is forwarded with no null or empty check at this layer.
        /// </summary>
        public async void SubmitTextualAnswer(String textualAnswer, long questionId)
        {
            Response response;
            try
            {
                await this.questionsProvider.PostTextualAnswerAsync(questionId, textualAnswer);
                response = new Response(ResultType.ResponseSubmission);
            }
            catch (Exception e)
            {
                response = new Response(ResultType.ResponseSubmission, e);
            }

            DeliverResult(response);
        }

        /// <summary>
        /// Guards against overlapping enable/disable calls; only one status toggle may be in flight
        /// per loader.
        /// </summary>
        public Boolean IsTogglingStatus { get; private set; }
        /// <summary>
        /// The flag is set before the first await, so a second toggle started while this one is
        /// pending hits the check. That includes DeactivateQuestion, which reads the same flag.
        /// </summary>
        public async void ActivateQuestion(long questionId)
        {
            // In an async void method this throw reaches the synchronization context, not the
            // caller; QuestionFragment disables its button until the toggle's result arrives.
            if (this.IsTogglingStatus)
                throw new InvalidOperationException("Already toggling the question status");

            this.IsTogglingStatus = true;
            QuestionStatusResponse response;
            try
            {
                await this.questionsProvider.EnableQuestionAsync(questionId);
                // Success reports true as the new status.
                response = new QuestionStatusResponse(true);
            }
            catch (Exception e)
            {
                response = new QuestionStatusResponse(e);
            }

            // Cleared before delivery and in both branches, so a failed toggle does not block
            // later ones.
            this.IsTogglingStatus = false;
            DeliverResult(response);
        }

        /// <summary>
        /// Mirrors ActivateQuestion with a false status, including the shared guard and clearing
        /// the flag before delivery.
        /// </summary>
        public async void DeactivateQuestion(long questionId)
        {
            if (this.IsTogglingStatus)
                throw new InvalidOperationException("Already toggling the question status");

            this.IsTogglingStatus = true;
            QuestionStatusResponse response;
            try
            {
                await this.questionsProvider.DisableQuestionAsync(questionId);
                response = new QuestionStatusResponse(false);
            }
            catch (Exception e)
            {
                response = new QuestionStatusResponse(e);
            }
            this.IsTogglingStatus = false;

            DeliverResult(response);
        }
        
        /// <summary>
        /// Toggle outcome; on failure NewQuestionStatus is false and the exception is carried
        /// instead.
        /// </summary>
        public class QuestionStatusResponse : Response
        {
            /// <summary>
            /// This is false both after a successful deactivation and after any failure, so the
            /// exception must be checked to tell the two apart.
            /// </summary>
            public Boolean NewQuestionStatus { get; private set; }

            public QuestionStatusResponse(Boolean newStatus) : base(ResultType.QuestionStatusToggle)
            {
                this.NewQuestionStatus = newStatus;
            }

            public QuestionStatusResponse(Exception exception) : base(ResultType.QuestionStatusToggle, exception)
            {
                this.NewQuestionStatus = false;
            }
        }
    }
}
