using DocumentFormat.OpenXml.Wordprocessing;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// Adds Word-specific paragraph style ids and table cell properties for header and data cells
    /// to the shared field style.
    /// </summary>
    public class WordStyleDefinition : StyleDefinition
    {
        /// <summary>
        /// TOC property for Header text
        /// </summary>
        public string ParagraphStyleIdHeader { get; set; }
        /// <summary>
        /// TOC property for Data text
        /// </summary>
        public string ParagraphStyleIdData { get; set; }
        public TableCellProperties TableCellPropertiesHeader { get; set; }
        public TableCellProperties TableCellPropertiesData { get; set; }
    }
}
