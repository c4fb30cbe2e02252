using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic
{
    /// <summary>
    /// How a sub-report link lists the report parts it uses: all of them, or ids joined by a comma.
    /// </summary>
    public static class CopyManagementConstant
    {
        public const string IncludedAllMarker = Constant.SubReportFirstPartLinkAll;
        public static readonly char[] ReportPartUsedSeparators = { ',' };
    }
}
