using System;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Components.QueryExpressionTree
{
    /// <summary>
    /// Base class representing a node in a tree of query operations.
    /// </summary>
    public abstract class QueryTreeNode
    {
        /// <summary>
        /// New per instance, so two nodes built from the same data still get different ids.
        /// </summary>
        private Guid m_Id;

        /// <summary>
        /// Id number uniquely identifying this node.
        /// </summary>
        public Guid Id
        {
            get
            {
                return m_Id;
            }
            protected set
            {
                m_Id = value;
            }
        }

        /// <summary>
        /// Retrieves the Id number of this node's connection.
        /// </summary>
        /// <returns>Connection id or null</returns>
        public abstract Guid? GetConnectionId();

        /// <summary>
        /// Accept() is the visitor accept method.
        /// </summary>
        public abstract void Accept(QueryTreeVisitor treeVisitor);

        /// <summary>
        /// Each node receives a fresh random id when it is created.
        /// </summary>
        public QueryTreeNode()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>The node as T, or null when it is another kind of node.</summary>
        public T As<T>() where T : QueryTreeNode
        {
            return this as T;
        }

        public Operator.UnaryOperator ToUnaryOperator() => As<Operator.UnaryOperator>();

        public Operator.SortingOperator ToSortingOperator() => As<Operator.SortingOperator>();

        public Operator.SubTotalOperator ToSubTotalOperator() => As<Operator.SubTotalOperator>();

        public Operator.SubTotalOperator GetSubTotalOperator() => ToSubTotalOperator();

        public Operator.DefaultPercentOperator AsDefaultPercentOperator() => As<Operator.DefaultPercentOperator>();

        /// <summary>
        /// This node when it is a T, else the first T met going down its children (left side
        /// first); null when there is none.
        /// </summary>
        public T FindParentNodeType<T>() where T : QueryTreeNode
        {
            var found = As<T>();
            if (found != null)
                return found;
            var unary = this as Operator.UnaryOperator;
            if (unary != null)
                return unary.ChildOperand?.FindParentNodeType<T>();
            var binary = this as Operator.BinaryOperator;
            if (binary != null)
                return binary.LeftOperation?.FindParentNodeType<T>() ?? binary.RightOperation?.FindParentNodeType<T>();
            return null;
        }

        /// <summary>
        /// The operand that feeds this node's data: the node itself when it is one, else the
        /// driver of its child (of the left side for a binary node).
        /// </summary>
        public Operand GetDriver()
        {
            var operand = As<Operand>();
            if (operand != null)
                return operand;
            var unary = this as Operator.UnaryOperator;
            if (unary != null)
                return unary.ChildOperand?.GetDriver();
            var binary = this as Operator.BinaryOperator;
            return binary?.LeftOperation?.GetDriver();
        }
    }
}
