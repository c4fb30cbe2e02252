/*
 * Produces the T-SQL for a query tree by walking it with a fresh SQL Server visitor, then reading
 * back the command stored for the root node.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators
{
    /// <summary>
    /// Turns a query tree into T-SQL through the SQL Server visitor.
    /// </summary>
    public class SQLQueryTreeCommandGenerator : QueryTreeCommandGenerator
    {
        protected override string GenerateCommand(QueryTreeNode operand, FusionContextData context)
        {
            // A new visitor per call keeps one tree's NodeData apart from the next.
            var generatorVisitor = new SQLQueryTreeCommandGeneratorVisitor { ContextData = context };
            operand.Accept(generatorVisitor);
            // The root's entry holds the whole command, with its children's commands nested
            // inside.
            return generatorVisitor.NodeData[operand.Id];
        }
    }
}
