using MelsaLor.Framework.Constants;

namespace MelsaLor.Exporting.Excel
{
    /// <summary>
    /// Names the Excel grid builders use: field containers, separator styles and the cell style keys
    /// that BuildCell hands to the document generator.
    /// </summary>
    public static class AppConstant
    {
        public const string Column = ExportDataProperty.ColumnContainer;
        public const string Row = ExportDataProperty.RowContainer;
        public const string Value = ExportDataProperty.ValueContainer;
        public const string Separator = ExportDataProperty.SeparatorContainer;

        // Separator styles in which each group level writes its own separator row (as "single_header" in Word/HTML).
        public const string TotalSeparator = "single_header";
        public const string TotalSeparatorWithNoHeader = "single_header_2";

        public const string FormatSubTotal = "SubTotal ";
        public const string DataAlignLeft = "DataAlignLeft";
        public const string DataFormatter = "DataFormatter";
        public const string DataFormatterTotal = "DataFormatterTotal";
        public const string HeaderFormatter = "HeaderFormatter";
        public const string HeaderContent = "HeaderContent";
        public const string DefaultTotalGrandRowHeader = "DefaultTotalGrandRowHeader";
        public const string DefaultTotalGrandRowHeaderValue = "DefaultTotalGrandRowHeaderValue";
    }
}
