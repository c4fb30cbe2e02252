namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Default font of exported report styles: the export font and the designer's default size in pixels.
    /// </summary>
    public static class AdditionalReportStyleConfiguration
    {
        public static readonly string FontFamily = ExportDataProperty.DefaultFont;
        public static readonly int FontSizeDefault = 14;
    }
}
