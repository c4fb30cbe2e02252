using System;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.Framework.Filter.Operator
{
    /// <summary>
    /// Matches query-tree nodes against a query source and its alias.
    /// </summary>
    public static class EqualOperator
    {
        /// <summary>True when the node is, or holds below it, an operand of this query source under this alias.</summary>
        public static bool IsEqualNode(QueryTreeNode node, Guid querySourceId, string alias)
        {
            switch (node)
            {
                case Operand operand:
                    return operand.QuerySourceId == querySourceId && (operand.Alias ?? string.Empty) == (alias ?? string.Empty);
                case BinaryOperator binary:
                    return IsEqualNode(binary.LeftOperation, querySourceId, alias) || IsEqualNode(binary.RightOperation, querySourceId, alias);
                case UnaryOperator unary:
                    return IsEqualNode(unary.ChildOperand, querySourceId, alias);
                default:
                    return false;
            }
        }
    }
}
