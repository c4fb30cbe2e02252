using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Options
{
    /// <summary>
    /// Group percentage: the fields shown as a percentage of their total within the group fields.
    /// </summary>
    public class PercentageOption
    {
        public List<ReportField> GroupFields { get; set; }

        public List<FieldOption> PercentageFields { get; set; }

        public bool Distinct { get; set; }
    }
}
