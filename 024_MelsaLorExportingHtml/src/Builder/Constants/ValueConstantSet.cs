using MelsaLor.Framework.Constants;

namespace MelsaLor.Exporting.Html.Builder
{
    /// <summary>
    /// Part types and values of the HTML page layout.
    /// </summary>
    public static class ValueConstantSet
    {
        public const string BuilderGridView = ReportPartType.Grid;
        public const string BuilderTextView = ReportPartType.Text;
        public const string BuilderListView = ReportPartType.Form;
        // Pixels per part unit.
        public const int DPI = 96;
        // ExportSetting.Orientation of a landscape page.
        public const int Landscape = (int)OrientationType.Landscape;
        public const string SpaceSymbol = " ";
        public const string PatternSpan = @"</?span[^>]*>";
    }
}
