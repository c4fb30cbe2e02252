/*
 * String constants name the percent formats a field can take. Each percent-of-total kind has an ID
 * string and a display label, in a plain and a rounded form, and two lists group the IDs. Nested
 * classes hold the alias patterns and suffixes built from a field alias.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class Formating
    {
        /// <summary>
        /// IDs for percent of group, plain and rounded; neither appears in either list below.
        /// </summary>
        public const string PercentageOfGroupId                 = "f455bb6c-ac46-4ba1-803c-01cd35f2e64e";
        public const string PercentageOfGroupWithRoundingId     = "5b8dd671-24c7-4751-9d0b-02053dbe35cf";

        /// <summary>
        /// IDs of the three unrounded percent-of-total kinds; each pairs by name, not by value,
        /// with a label below.
        /// </summary>
        public const string PercentOfSubTotalId                 = "1cede026-63a7-4cf4-bda4-f921b88cc76a";
        public const string PercentOfGrandTotalId               = "7ca737f3-dd6f-4c72-8036-05779343996d";
        public const string PercentOfSideTotalId                = "0089b3d4-6743-4834-b660-9e3b68295329";

        public const string PercentOfSubTotalWithRoundingId     = "2fd6d4c2-5ac8-4346-bec5-37ba49acb6eb";
        public const string PercentOfGrandTotalWithRoundingId   = "ed5efab7-7688-4fab-9863-b7e7b94640e1";
        public const string PercentOfSideTotalWithRoundingId    = "6ef8d326-1981-45ea-969f-96ca984b8989";

        /// <summary>
        /// Display labels; only the constant names tie them to their IDs.
        /// </summary>
        public const string PercentOfSubTotal                   = "% of Subtotal";
        public const string PercentOfGrandTotal                 = "% of Grandtotal";
        public const string PercentOfSideTotal                  = "% of Sidetotal";

        public const string PercentOfSubTotalWithRounding       = "% of Subtotal (with rounding)";
        public const string PercentOfGrandTotalWithRounding     = "% of Grandtotal (with rounding)";
        public const string PercentOfSideTotalWithRounding      = "% of Sidetotal (with rounding)";

        /// <summary>
        /// Holds only the unrounded subtotal and grand-total IDs, so the side-total ID is not in
        /// it.
        /// </summary>
        public static List<string> PercentFormatIds = new List<string> { PercentOfSubTotalId, PercentOfGrandTotalId };
        /// <summary>
        /// All six percent-of-total IDs, with the three rounded ones first.
        /// </summary>
        public static List<string> DefaultPercentFormatIds = new List<string> { PercentOfSubTotalWithRoundingId, PercentOfGrandTotalWithRoundingId, PercentOfSideTotalWithRoundingId, PercentOfSubTotalId, PercentOfGrandTotalId, PercentOfSideTotalId };
    
        /// <summary>Alias patterns for the total and the expression value kept beside a field; {0} is the field alias.</summary>
        public static class CustomFormat
        {
            /// <summary>
            /// Filled with the alias Sales, the two patterns give Sales_PercentTotal and
            /// Sales_Expression.
            /// </summary>
            public const string PERCENT_FORMAT_USER = "{0}_PercentTotal";
            public const string EXPRESSION_FORMAT_DYNAMIC_ALIAS = "{0}_Expression";
        }

        /// <summary>The numeric percent format, and the suffixes of a field's raw and percent values.</summary>
        public static class NumericFormatIds
        {
            public const string Percent = "Percent";
            public const string Format = "Format";
            public const string Percentage = "Percentage";
        }
}
}
