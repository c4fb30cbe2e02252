namespace MelsaLor.Exporting.Excel.Model
{
    /// <summary>
    /// The pivot's first row and column, its cell types and the format settings each type has
    /// ("&lt;type&gt;.&lt;setting&gt;").
    /// </summary>
    public static class PivotObjectHead
    {
        public const int ComlumnIndex = 0;
        public const string PivotValueCell = "valueCell";
        public const string PivotGrandTotal = "grandTotal";
        public const string TextAlign = "textAlign";
        public const string VerticalAlign = "verticalAlign";
        public const string BackgroundColorName = "backgroundColor";
        public const string Bold = "bold";
        public const string Italic = "italic";
        public const string Underline = "underline";
    }
}
