// Replacement for HtmlTags' TableTag: a table element.
namespace HtmlTags
{
    public class TableTag : HtmlTag
    {
        public TableTag() : base("table")
        {
        }
    }
}
