using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models.Exporting
{
    /// <summary>
    /// One details grid of an exported part: its rows and the grid that lays them out.
    /// </summary>
    public class ExportDetailData
    {
        public FusionResult Rows { get; set; }
        public ReportPartGrid Definition { get; set; }
    }
}
