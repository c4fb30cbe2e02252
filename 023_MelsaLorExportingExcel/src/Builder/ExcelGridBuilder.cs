using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;


namespace MelsaLor.Exporting.Excel.Builder
{
    /// <summary>
    /// Adds nothing to the base builder; grid parts use the inherited element creation unchanged.
    /// </summary>
    public partial class ExcelGridBuilder : ExcelReportPartBuilder
    {
    }
}
