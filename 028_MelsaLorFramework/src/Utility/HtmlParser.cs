using System.Linq;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Cleans report part HTML written by the designer.
    /// </summary>
    public static class HtmlParser
    {
        private static readonly Regex DragHandlerClass = new Regex(@"drag[-_]?handle", RegexOptions.IgnoreCase);

        /// <summary>
        /// Removes the designer's drag-handler span elements (a span whose class names a drag
        /// handle), with their content, and returns the rest of the HTML.
        /// </summary>
        public static string RemoveDragHandlerSpanTags(string html)
        {
            var document = new HtmlDocument();
            document.LoadHtml(html);
            var handlers = document.DocumentNode.Descendants("span")
                .Where(span => DragHandlerClass.IsMatch(span.GetAttributeValue("class", string.Empty)))
                .ToList();
            handlers.ForEach(span => span.Remove());
            return document.DocumentNode.OuterHtml;
        }
    }
}
