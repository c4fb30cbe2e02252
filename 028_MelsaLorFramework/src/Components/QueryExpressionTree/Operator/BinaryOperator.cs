using System;

namespace MelsaLor.Framework.Components.QueryExpressionTree.Operator
{
    /// <summary>
    /// A query-tree node with a left and a right child.
    /// </summary>
    public abstract class BinaryOperator : QueryTreeNode
    {
        public QueryTreeNode LeftOperation { get; set; }

        public QueryTreeNode RightOperation { get; set; }

        /// <summary>
        /// Both sides run on one connection only when both report the same one.
        /// </summary>
        public override Guid? GetConnectionId()
        {
            var left = LeftOperation.GetConnectionId();
            return left == RightOperation.GetConnectionId() ? left : null;
        }
    }
}
