/*
 * Wraps the child command in a WHERE filter built by the inherited GenerateFilterCondition from
 * the selection node; the child text goes after FROM as given, with no parentheses or alias added
 * here.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class SelectionOperatorCommandGenerator : ConditionalOperatorCommandGenerator
    {
        public SelectionOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var selectionOperator = treeNode as SelectionOperator;
            var statement = @"SELECT * FROM {0} WHERE {1}";
            var filter = GenerateFilterCondition(selectionOperator);
            return string.Format(statement, childCommand, filter);
        }
    }
}
