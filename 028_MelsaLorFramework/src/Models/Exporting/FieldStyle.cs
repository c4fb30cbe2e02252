/*
 * Describes how one field is styled in an export: header and data style attributes, data types and
 * formats for values, subtotals and grand totals, conditional FormatRule lists, and its container,
 * position and visibility.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Exporting
{
    public class FieldStyle
    {
        public string Name { get; set; }
        public StyleAttributes HeaderStyle { get; set; }
        public StyleAttributes DataStyle { get; set; }
        public string DataType { get; set; }
        public string SubTotalDataType { get; set; }
        public string GrandTotalDataType { get; set; }
        public string GrandTotalDataFormat { get; set; }
        public string Format { get; set; }
        /// <summary>
        /// The three FormatRule lists have no initializer, so they stay null until assigned.
        /// </summary>
        public List<FormatRule> CellColor { get; set; }
        public List<FormatRule> TextColor { get; set; }
        public List<FormatRule> AltText { get; set; }
        public string CustomURL { get; set; }
        public string ContainerName { get; set; }
        /// <summary>
        /// Position defaults to zero when unset.
        /// </summary>
        public int Position { get; set; }
        public string SubTotalDataFormat { get; set; }
        /// <summary>
        /// Visible defaults to false, so a field is hidden unless it is set.
        /// </summary>
        public bool Visible { get; set; }
        // Data type, alignment, weight and total formats of the field as JSON and XML exports write them.
        public string TextFormat { get; set; }
        public string TextAlign { get; set; }
        public bool IsTextBold { get; set; }
        public string TextFormatTotal { get; set; }
        public string TextFormatRowTotal { get; set; }
        public string TextFormatEvenTotal { get; set; }
        public string TextFormatGrandTotal { get; set; }
        public bool IsSideBySide { get; set; }
    }
}
