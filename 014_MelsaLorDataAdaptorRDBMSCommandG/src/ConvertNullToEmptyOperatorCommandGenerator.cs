/*
 * Turns a null-to-empty conversion node into SQL by passing the child command and the operator's
 * fields to the injected SelectFieldCommandGenerator, as the top projection over only the listed
 * fields with calculated fields evaluated.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class ConvertNullToEmptyOperatorCommandGenerator : UnaryOperatorCommandGenerator
    {
        public ConvertNullToEmptyOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        /// <summary>
        /// Must be assigned before GenerateCommand runs, because GenerateCommand uses it without a
        /// null check.
        /// </summary>
        public virtual SelectFieldCommandGenerator SelectFieldCommandGenerator { get; set; }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var convertNullToEmptyOperator = Framework.Components.QueryExpressionTree.Operator.ConvertNullToEmptyOperator.GetData(treeNode);
            var command = this.SelectFieldCommandGenerator.GenerateCommand(childCommand, convertNullToEmptyOperator.Fields, convertNullToEmptyOperator, isTopProjection: true, includeAllFieldFromChild: false, performCalculatedField: true);

            return command;
        }
    }
}
