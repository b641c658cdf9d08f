/*
 * Event data for an answer change, carrying the answer's id and its new usage count, both fixed
 * when constructed.
 */
using System;

namespace NorviMex.Common.DataAccess
{
    public class AnswerUpdatedEventArgs : EventArgs
    {
        public long AnswerId { get; private set; }
        public int NewUsageCount { get; private set; }

        public AnswerUpdatedEventArgs(long answerId, int newUsageCount)
        {
            this.AnswerId = answerId;
            this.NewUsageCount = newUsageCount;
        }
    }
}
