/*
 * Overload resolution picks the Visit method from the compile-time type of the argument, so a node
 * reaches its own handler only when its Accept passes itself under its concrete type. Every
 * overload is abstract, so a concrete visitor must handle every node kind listed here. Adding a
 * node type means adding an overload here and implementing it in every existing visitor subclass.
 */
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.Framework.Components.QueryExpressionTree
{
    /// <summary>
    /// Base class for visitor objects which traverse and perform actions on a QueryTree.
    /// Each node's accept method calls the appropriate Visit method.
    /// </summary>
    public abstract class QueryTreeVisitor
    {
        /// <summary>
        /// Operand is the node that QueryTreeNode.GetDriver returns as the data source, reached by
        /// descending through operators and taking the left side of binary ones.
        /// </summary>
        public abstract void Visit(Operand operand);
        public abstract void Visit(JoinOperator joinOperator);
        public abstract void Visit(ProjectionOperator projectionOperator);
        public abstract void Visit(SelectionOperator selectionOperator);
        public abstract void Visit(UnionOperator unionOperator);
        public abstract void Visit(CartesianOperator cartesianOperator);
        
        /// <summary>
        /// GroupingOperator is the node QueryTree.PatchDateTimeField looks up, so that a sort field
        /// can take a grouping function such as month from it.
        /// </summary>
        public abstract void Visit(GroupingOperator groupingOperator);
        public abstract void Visit(SortingOperator sortingOperator);
        public abstract void Visit(GrandTotalOperator grandTotalOperator);
        public abstract void Visit(SubTotalOperator subTotalOperator);
        public abstract void Visit(GroupPercentTotalFieldOperator totalGroupPercentOperator);
        public abstract void Visit(ResultLimitOperator resultLimitOperator);
        public abstract void Visit(SideTotalOperator sideTotalOperator);
        public abstract void Visit(PivotColumnLimitOperator pivotColumnLimitOperator);
        public abstract void Visit(DistinctOperator distinctOperator);
        public abstract void Visit(PagingOperator pagingOperator);
        public abstract void Visit(FormattingOperator formatingOperator);
        public abstract void Visit(GroupPercentNormalFieldOperator groupPercentageOperator);
        public abstract void Visit(DefaultPercentOperator defaultPercentageOperator);
        public abstract void Visit(RunningOperator runningOperator);
        public abstract void Visit(GroupPercentSideTotalOperator sideTotalGroupPercentOperator);
        public abstract void Visit(ConvertNullToEmptyOperator convertNullToEmptyProjectionOperator);
    }
}
