/*
 * Base for query-tree binary operators. It visits the left operand and then the right one, reads
 * each one's generated text from the shared visitor's NodeData by node Id, and passes both strings
 * to the subclass's abstract overload. The order matters, because NodeData holds a node's text
 * only after that node's Accept has run.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Utility.Reflections;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public abstract class BinaryOperatorCommandGenerator : ICommandGenerator
    {
        protected QueryTreeCommandGeneratorVisitor visitor;

        public BinaryOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
        {
            this.visitor = visitor;
        }

        /// <summary>
        /// Gets DatabaseFunctionFormat in the config file
        /// </summary>
        public Constants.DatabaseFunctionFormat FunctionFormat
        {
            get
            {
                // Each read asks TypeUtil again, using this generator's runtime type, for an
                // instance assignable to DatabaseFunctionFormat; nothing is stored between reads.
                return (Constants.DatabaseFunctionFormat)TypeUtil.GetAssignableInstanceFromAssembly(
                    GetType(),
                    typeof(Constants.DatabaseFunctionFormat));
            }
        }
        
        public virtual string GenerateCommand(QueryTreeNode treeNode)
        {
            var binaryOperator = (BinaryOperator)treeNode;
            // Accept must come before the NodeData lookup, since visiting is what writes this
            // operand's entry under its Id.
            binaryOperator.LeftOperation.Accept(visitor);
            var leftCommand = visitor.NodeData[binaryOperator.LeftOperation.Id];

            binaryOperator.RightOperation.Accept(visitor);
            var rightCommand = visitor.NodeData[binaryOperator.RightOperation.Id];

            // Both operands are fully rendered before the subclass combines them, so the subclass
            // only joins strings and never visits nodes itself.
            var ret = GenerateCommand(binaryOperator, leftCommand, rightCommand);
            
            return ret;
        }

        public abstract string GenerateCommand(BinaryOperator binaryOperator, string leftCommand, string rightCommand);
    }
}
