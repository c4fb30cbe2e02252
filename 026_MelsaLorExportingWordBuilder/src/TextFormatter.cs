using HtmlAgilityPack;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Turns the HTML of a text part's content into the plain text a Word run holds: line
    /// breaks and paragraph ends become new lines, tags go, entities are decoded.
    /// </summary>
    public static class TextFormatter
    {
        public static string Format(string name, object value)
        {
            var html = value?.ToString() ?? string.Empty;
            var document = new HtmlDocument();
            document.LoadHtml(html.Replace("<br>", "\n").Replace("<br/>", "\n").Replace("<br />", "\n").Replace("</p>", "</p>\n"));
            return HtmlEntity.DeEntitize(document.DocumentNode.InnerText).TrimEnd('\n');
        }
    }
}
