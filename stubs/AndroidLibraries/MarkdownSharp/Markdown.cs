// Stand-in for MarkdownSharp for running on desktop .NET: Transform hands the text to the served Markdig.
namespace MarkdownSharp
{
    public class Markdown
    {
        /// <summary>The HTML of the Markdown text.</summary>
        public string Transform(string text) => Markdig.Markdown.ToHtml(text ?? "");
    }
}
