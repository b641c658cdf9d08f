using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels;

namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Provides access to Questions and managing answers (and fetching updates).
	/// </summary>
	public interface IQuestionsProvider
	{
		/// <summary>
		/// Gets an specified question given its identifier.
		/// </summary>
		/// <returns>The question async.</returns>
		/// <param name="questionId">Question identifier.</param>
		Task<Question> GetQuestionAsync(long questionId);

		/// <summary>
		/// Retrieves the questions for a given talk.
		/// </summary>
		/// <returns>The questions for event async.</returns>
		/// <param name="talkId">Talk identifier.</param>
		Task<IEnumerable<Question>> GetQuestionsForTalkAsync(long talkId);

		/// <summary>
		/// Retrieves the questions for a given talk and filters them by the logged 
		/// user. Returns all the questions for the speakers.
		/// </summary>
		/// <returns>The questions for speaker talk async.</returns>
		/// <param name="talkId">Talk identifier.</param>
		Task<IEnumerable<Question>> GetQuestionsForSpeakerTalkAsync(long talkId);

		/// <summary>
		/// Posts and updates/replaces answers for a given multiple-answer selection question.
		/// </summary>
		/// <returns>The multiple answers async.</returns>
		/// <param name="questionId">Question identifier.</param>
		/// <param name="answerIds">Answer identifiers.</param>
		Task PostMultipleAnswerSelectionsAsync(long questionId, IEnumerable<long> answerIds);

		/// <summary>
		/// Posts/Updates an unique answer for a given single-answer selection question.
		/// </summary>
		/// <returns>The single answer async.</returns>
		/// <param name="questionId">Question identifier.</param>
		/// <param name="answerId">Answer identifier.</param>
		Task PostSingleAnswerSelectionAsync(long questionId, long answerId);

		/// <summary>
		/// Posts an user answer for an open, textual question.
		/// </summary>
		/// <returns>The textual answer async.</returns>
		/// <param name="questionId">Question identifier.</param>
		/// <param name="answerText">Answer text.</param>
		Task PostTextualAnswerAsync(long questionId, string answerText);

		/// <summary>
		/// Enables the question to be answered by users.
		/// </summary>
		/// <returns>The question async.</returns>
		/// <param name="questionId">Question identifier.</param>
		Task EnableQuestionAsync(long questionId);

		/// <summary>
		/// Disables the question making it "none be able to answer" 
		/// it until it is enabled again.
		/// </summary>
		/// <returns>The question async.</returns>
		/// <param name="questionId">Question identifier.</param>
		Task DisableQuestionAsync(long questionId);
	}
}
