namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// CSS classes of the exported report grid.
    /// </summary>
    public static class BIConstants
    {
        public const string ReportHeaderCss = "ReportHeader";
        public const string ReportGroupRowCss = "ReportGroupRow";
    }
}
