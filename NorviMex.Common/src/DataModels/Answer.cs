namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// One possible answer of a selection question and how many users chose it.
    /// </summary>
    public class Answer
    {
        public long Id { get; set; }

        public string Text { get; set; }

        public long UsageCount { get; set; }

        public bool IsCorrect { get; set; }

        public Answer()
        {
        }

        public Answer(long id, string text, long usageCount, bool isCorrect)
        {
            this.Id = id;
            this.Text = text;
            this.UsageCount = usageCount;
            this.IsCorrect = isCorrect;
        }
    }
}
