namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// A free-text answer another user posted to a question.
    /// </summary>
    public class TextualAnswer
    {
        public string Id { get; set; }

        public string TextContent { get; set; }
    }
}
