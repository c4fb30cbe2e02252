/*
 * Models a subtotal in an exported form, built from an HTML node and a visibility flag.
 */
using HtmlAgilityPack;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// SubTotal of FormField
    /// </summary>
    public class FormSubTotal : FormSmartTag
    {
        public FormSubTotal(HtmlNode fieldNode, bool isVisible)
            : base(fieldNode, isVisible)
        {
        }
    }
}
