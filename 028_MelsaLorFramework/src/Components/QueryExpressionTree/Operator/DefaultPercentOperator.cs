using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Computes the default total percentages (of grand, sub or group totals) of fields.
    /// </summary>
    [NodeName("defaultpercent")]
    public class DefaultPercentOperator : UnaryOperator
    {
        public DefaultPercentOperator()
        {
            TotalPercentageOptions = new List<TotalPercentageOption>();
        }

        public List<TotalPercentageOption> TotalPercentageOptions { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
