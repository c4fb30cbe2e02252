using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Drops repeated rows, compared on DistinctByFields (whole rows when it is null or empty).
    /// </summary>
    [NodeName("distinct")]
    public class DistinctOperator : UnaryOperator
    {
        public List<ReportField> DistinctByFields { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
