/*
 * Declares a source that raises AnswerUpdated, with async init and dispose calls.
 */
using System;
using System.Threading.Tasks;


namespace NorviMex.Common.DataAccess
{
	public interface IQuestionUpdatesSource
	{
		event EventHandler<AnswerUpdatedEventArgs> AnswerUpdated;

		Task InitAsync();

		Task DisposeAsync();
	}
}
