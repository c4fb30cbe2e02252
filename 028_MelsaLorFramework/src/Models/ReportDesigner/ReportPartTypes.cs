using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// The type keys of report part contents, as their Type property gives them.
    /// </summary>
    public static class ReportPartTypes
    {
        public const string Grid = Constant.REPORT_PART_GRID;
        public const string Chart = "rpChart";
    }
}
