/*
 * Grand-total smart tag that passes its node and visibility unchanged to FormSmartTag.
 */
using HtmlAgilityPack;

namespace MelsaLor.Framework.Models.Exporting
{
    public class FormGrandTotal : FormSmartTag
    {
        public FormGrandTotal(HtmlNode fieldNode, bool isVisible) : base(fieldNode, isVisible)
        {

        }
    }
}
