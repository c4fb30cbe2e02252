/*
 * Produces the Oracle command for a query tree by walking it with an Oracle visitor and reading
 * the root's generated text.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleQueryTreeCommandGenerator : QueryTreeCommandGenerator
    {
        protected override string GenerateCommand(QueryTreeNode operand, FusionContextData context)
        {
            // A new visitor per call keeps NodeData separate between trees. The context must be
            // set before Accept, because the generators read it and change it.
            var commandGeneratorVisitor = new OracleQueryTreeCommandGeneratorVisitor();
            commandGeneratorVisitor.ContextData = context;
            operand.Accept(commandGeneratorVisitor);
            return commandGeneratorVisitor.NodeData[operand.Id];
        }

        protected override void ApplyAdvancedSetting(FusionContextData context)
        { }
    }
}
