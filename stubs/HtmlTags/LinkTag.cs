// Replacement for HtmlTags' LinkTag: an anchor with text, address and classes.
namespace HtmlTags
{
    public class LinkTag : HtmlTag
    {
        public LinkTag(string text, string url, params string[] classes) : base("a")
        {
            Text(text);
            Attr("href", url);
            AddClasses(classes);
        }
    }
}
