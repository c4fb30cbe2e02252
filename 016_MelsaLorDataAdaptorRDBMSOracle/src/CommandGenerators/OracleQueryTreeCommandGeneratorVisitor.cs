/*
 * Picks the Oracle generator for each query-tree operator kind and adds subtotal handling. Each
 * property returns a new generator bound to this visitor, so all the generators share the
 * visitor's ContextData and NodeData.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleQueryTreeCommandGeneratorVisitor : QueryTreeCommandGeneratorVisitor
    {
        public override PagingOperatorCommandGenerator PagingOperatorCommandGenerator
        {
            get { return new OraclePagingOperatorCommandGenerator(this); }
        }

        /// <summary>
        /// The operand generator writes into ContextData.QueryHeader and QueryFooter, so the shared
        /// context collects text from every operand visited.
        /// </summary>
        public override OperandCommandGenerator OperandCommandGenerator
        {
            get { return new OracleOperandCommandGenerator(this); }
        }

        public override ProjectionOperatorCommandGenerator ProjectionOperatorCommandGenerator
        {
            get { return new OracleProjectionOperatorCommandGenerator(this); }
        }

        public override SelectionOperatorCommandGenerator SelectionOperatorCommandGenerator
        {
            get { return new OracleSelectionOperatorCommandGenerator(this); }
        }

        public override GroupingOperatorCommandGenerator GroupingOperatorCommandGenerator
        {
            get { return new OracleGroupingOperatorCommandGenerator(this); }
        }

        public override ResultLimitOperatorCommandGenerator ResultLimitOperatorCommandGenerator
        {
            get { return new OracleResultLimitOperatorCommandGenerator(this); }
        }

        public override JoinOperatorCommandGenerator JoinOperatorCommandGenerator
        {
            get { return new OracleJoinOperatorCommandGenerator(this); }
        }

        public override ConvertNullToEmptyOperatorCommandGenerator ConvertNullToEmptyOperatorCommandGenerator
        {
            get { return new OracleConvertNullToEmptyOperatorCommandGenerator(this); }
        }

        /// <summary>
        /// This is not an override; Visit below uses it to reach the subtotal generator.
        /// </summary>
        public OracleSubTotalOperatorCommandGenerator OracleSubTotalOperatorCommandGenerator
        {
            get { return new OracleSubTotalOperatorCommandGenerator(this); }
        }

        /// <summary>
        /// Stores the subtotal command under the node's Id, which is where parent generators and
        /// OracleQueryTreeCommandGenerator look up a node's text. The generator receives only the
        /// node and no child command.
        /// </summary>
        public override void Visit(SubTotalOperator subTotalOperator)
        {
            var generator = OracleSubTotalOperatorCommandGenerator;
            var commandText = generator.GenerateCommand(subTotalOperator);
            NodeData[subTotalOperator.Id] = commandText;
        }
    }
}
