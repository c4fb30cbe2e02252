namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Colours of exported cells.
    /// </summary>
    public static class ExportConstant
    {
        public const string DefaulTotalBgColor = "#F2F2F2";

        // A sub-report's part list: comma-separated part ids, or the marker that links all parts.
        public const char SubReportKeySeparator = ',';
        public const string ReportRelationshipID = Constant.SubReportFirstPartLinkAll;
    }
}
