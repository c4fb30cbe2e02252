using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Computes the group percentages of side-total fields within their group and separator fields.
    /// </summary>
    [NodeName("grouppercentsidetotal")]
    public class GroupPercentSideTotalOperator : UnaryOperator
    {
        public List<ReportField> SideTotalFields { get; set; }

        public List<ReportField> GroupFields { get; set; }

        public List<ReportField> SeparatorFields { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
