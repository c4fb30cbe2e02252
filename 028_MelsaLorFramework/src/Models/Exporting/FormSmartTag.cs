using HtmlAgilityPack;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// A smart tag of a form's markup (a subtotal, grand total or date/time), which the export
    /// fills after the fields.
    /// </summary>
    public class FormSmartTag : FormElement
    {
        public FormSmartTag(HtmlNode fieldNode, bool isVisible = true)
            : base(fieldNode, isVisible)
        {
        }
    }
}
