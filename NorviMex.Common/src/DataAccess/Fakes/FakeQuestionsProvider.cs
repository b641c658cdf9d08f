/*
 * Serves a fixed list of four questions from memory after a FakeOperationsDelay pause. Reads
 * return entries of that list. Enabling, disabling and posting answers only wait and change
 * nothing, so a posted answer or a toggle is not reflected by later reads.
 */
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using NorviMex.Common.Utility.Constants;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakeQuestionsProvider : IQuestionsProvider
    {
        /// <summary>
        /// Covers single selection, multiple selection and free text, plus a fourth free-text entry
        /// built with false as its third argument.
        /// </summary>
        List<Question> fakeQuestions = new List<Question>(new Question[]
        {
            new Question(0, "Do you value your life?", true, "Just a simple question", QuestionType.SingleSelection, new Answer[]{
                new Answer(0, "Yes", 0, true),
                new Answer(1, "No", 0, false)
            }),
            new Question(1, "What would you do for a klondike bar?", true, "Seriously", QuestionType.MultipleSelection, new Answer[]{
                new Answer(2, "Turn into Hitler for a day", 0, false),
                new Answer(3, "Prank Schwarzenegger into the chopper", 0, false)
            }),
            new Question(2, "What's the most evil deed you've done?", true, "I want to know", QuestionType.FreeText, new Answer[] { }),
            new Question(3, "This should not be visible", false, "This question is disabled", QuestionType.FreeText, new Answer[] { })
        });

        /// <summary>
        /// questionId is not checked, so an unknown id also succeeds; the same holds for the enable
        /// and posting methods.
        /// </summary>
        public async Task DisableQuestionAsync(long questionId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public async Task EnableQuestionAsync(long questionId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public async Task<Question> GetQuestionAsync(long questionId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // Ids 0 to 3 resolve; any other id faults the returned task with
            // ResourceNotFoundException.
            var result = this.fakeQuestions.FirstOrDefault(x => x.Id == questionId);

            if (result == null)
            {
                throw new ResourceNotFoundException();
            }

            return result;
        }

        public async Task<IEnumerable<Question>> GetQuestionsForTalkAsync(long talkId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
            // talkId is not used: every talk gets all four questions, including the entry built
            // with false, with no filtering.
            return this.fakeQuestions;
        }

        public async Task PostMultipleAnswerSelectionsAsync(long questionId, IEnumerable<long> answerIds)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public async Task PostSingleAnswerSelectionAsync(long questionId, long answerId)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public async Task PostTextualAnswerAsync(long questionId, string answerText)
        {
            await Task.Delay(MiscConstants.FakeOperationsDelay);
        }

        public Task<IEnumerable<Question>> GetQuestionsForSpeakerTalkAsync(long talkId)
        {
            // This method is not async, so the NotImplementedException is thrown at the call, not
            // from an awaited task.
            throw new System.NotImplementedException();
        }
    }
}
