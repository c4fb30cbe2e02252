using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Excel
{
    /// <summary>
    /// Styles of the Excel pivot's cells.
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// The text style of a pivot value cell: right-aligned, bold when the grid has totals; a
        /// plain data export keeps the default style.
        /// </summary>
        public static StyleAttributes GetTextStyleForValueCell(object cell, bool roleAssigned, bool isExportData)
        {
            var style = new StyleAttributes();
            if (!isExportData)
            {
                style.Alignment = "right";
                style.Bold = roleAssigned;
            }
            return style;
        }
    }
}
