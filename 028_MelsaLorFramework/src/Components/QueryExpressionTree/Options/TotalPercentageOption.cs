using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Options
{
    /// <summary>
    /// A default total percentage: the field, the total level it is taken against and its type.
    /// </summary>
    public class TotalPercentageOption
    {
        public int Level { get; set; }

        public ReportField ReportField { get; set; }

        public int Type { get; set; }

        public bool WithRounding { get; set; }
    }
}
