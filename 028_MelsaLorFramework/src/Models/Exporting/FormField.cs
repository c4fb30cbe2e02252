using HtmlAgilityPack;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// Subtotal and grand-total settings are independent string pairs. Nothing here parses or
    /// checks them, and each stays null until assigned.
    /// </summary>
    public class FormField : FormElement
    {
        public FormField(HtmlNode fieldNode) : base(fieldNode)
        {
        }

        /// <summary>
        /// The field the form cell shows: its alias as the template writes it.
        /// </summary>
        public string FieldName => FieldAlias;

        /// <summary>
        /// The subtotal data type
        /// </summary>
        public string SubtotalDataType { get; set; }

        /// <summary>
        /// The subtotal format
        /// </summary>
        public string SubtotalFormat { get; set; }

        /// <summary>
        /// The grandtotal data type
        /// </summary>
        public string GrandtotalDataType { get; set; }

        /// <summary>
        /// The grandtotal format
        /// </summary>
        public string GrandtotalFormat { get; set; }
    }
}
