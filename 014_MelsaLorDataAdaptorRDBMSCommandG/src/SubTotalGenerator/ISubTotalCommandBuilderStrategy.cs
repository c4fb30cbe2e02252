/*
 * Contract for wrapping an already generated child command into a subtotal command for a tree
 * node, given the generating visitor.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
    public interface ISubTotalCommandBuilderStrategy
    {
        string BuildSubTotalCommand(QueryTreeNode treeNode, string childCommand, QueryTreeCommandGeneratorVisitor visitor);
    }
}
