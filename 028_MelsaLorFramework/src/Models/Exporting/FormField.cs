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
