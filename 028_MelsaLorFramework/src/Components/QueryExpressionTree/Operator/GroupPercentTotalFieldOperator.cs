/*
 * A query-tree node, named "grouppercenttotalfield" in the tree, with the same shape as the
 * normal-field percentage node. Its own type and node name let the visitor give it a separate
 * Visit overload.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Computes group percentages of the percentage options' fields.
    /// </summary>
    [NodeName("grouppercenttotalfield")]
    public class GroupPercentTotalFieldOperator : UnaryOperator
    {
        public GroupPercentTotalFieldOperator()
        {
            // Created empty, so the list is not null after construction.
            PercentageOptions = new List<PercentageOption>();
        }

        public List<PercentageOption> PercentageOptions { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
