/*
 * Generates PostgreSQL for a query tree by walking it with a fresh PostgreSQL visitor that carries
 * the request's context data. It then reads the command the visitor recorded for the root node.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// Turns a query tree into PostgreSQL through the PostgreSQL visitor.
    /// </summary>
    public class PostgreSQLQueryTreeCommandGenerator : QueryTreeCommandGenerator
    {
        protected override string GenerateCommand(QueryTreeNode operand, FusionContextData context)
        {
            // The context is set before the walk because generators such as paging read it from
            // the visitor.
            var generatorVisitor = new PostgreSQLQueryTreeCommandGeneratorVisitor { ContextData = context };
            operand.Accept(generatorVisitor);
            return generatorVisitor.NodeData[operand.Id];
        }
    }
}
