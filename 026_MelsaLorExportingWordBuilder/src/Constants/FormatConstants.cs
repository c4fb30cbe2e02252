using MelsaLor.Framework.Constants;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Keys of the grid part's properties (as the HTML grid reads them).
    /// </summary>
    public static class FormatConstants
    {
        public const string ShowGrandTotalsKey = ExportDataProperty.AddSideTotal;
        public const string AddExpansionMenuKey = ExportDataProperty.UseExpanders;
        public const string AltColumnKey = "AlternatingColumn";
        public const string AltRowKey = "AlternatingRow";
        public const string TrueKey = "true";
        public const string ColumnHeaderBackColor = "div";
    }
}
