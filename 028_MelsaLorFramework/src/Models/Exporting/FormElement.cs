using System.Collections.Generic;
using System.Web;
using HtmlAgilityPack;

namespace MelsaLor.Framework.Models.Exporting
{
    public class FormElement
    {
        /// <summary>
        /// OuterHtml, InnerHtml and FieldAlias stay null with this constructor.
        /// </summary>
        public FormElement(bool isVisible = true)
        {
            IsVisible = isVisible;
        }


        /// <summary>
        /// fieldNode must not be null; it is dereferenced at once. Parent and Childrent stay null.
        /// </summary>
        public FormElement(HtmlNode fieldNode, bool isVisible = true)
        {
            OuterHtml = fieldNode.OuterHtml;
            InnerHtml = fieldNode.InnerHtml;
            // Only spaces and newlines are trimmed, not tabs or carriage returns, and only before
            // decoding.
            FieldAlias = HttpUtility.HtmlDecode(fieldNode.InnerText.Trim(' ', '\n'));
            TagName = fieldNode.Name;
            IsVisible = isVisible;
        }

        /// <summary>The name of the element's HTML tag; null for an element made without a node, as a repeater.</summary>
        public string TagName { get; set; }

        /// <summary>Whether the element sits inside a repeater of the form (a parent made from markup).</summary>
        public bool IsFormRepeating => Parent?.OuterHtml != null;

        public string FieldAlias { get; set; }
        public string InnerHtml { get; set; }
        public string OuterHtml { get; set; }
        public FormElement Parent { get; set; }
        public List<FormElement> Childrent { get; set; }
        public bool IsVisible { get; protected set; }
    }
}
