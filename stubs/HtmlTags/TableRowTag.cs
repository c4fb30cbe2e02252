// Replacement for HtmlTags' TableRowTag: a table row element.
namespace HtmlTags
{
    public class TableRowTag : HtmlTag
    {
        public TableRowTag() : base("tr")
        {
        }
    }
}
