/*
 * A query-tree node, named "grandtotal" in the tree, that holds the fields whose grand totals are
 * added to its one child's rows. Accept passes the node to the visitor's Visit overload for this
 * type.
 */
using System.Collections.Generic;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Adds the grand totals of GrandTotalFields to the child's rows.
    /// </summary>
    [NodeName("grandtotal")]
    public class GrandTotalOperator : UnaryOperator
    {
        public GrandTotalOperator()
        {
            // Created empty, so GrandTotalFields is not null after construction.
            GrandTotalFields = new List<ReportField>();
        }

        public List<ReportField> GrandTotalFields { get; set; }

        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
