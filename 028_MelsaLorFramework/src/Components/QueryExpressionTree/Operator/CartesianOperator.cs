using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// Every row of the left child combined with every row of the right child.
    /// </summary>
    [NodeName("cartesian")]
    public class CartesianOperator : BinaryOperator
    {
        public override void Accept(QueryTreeVisitor treeVisitor)
        {
            treeVisitor.Visit(this);
        }
    }
}
