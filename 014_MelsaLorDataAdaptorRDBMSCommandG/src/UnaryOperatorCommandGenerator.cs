/*
 * Base for generators of single-child query tree nodes. The one-argument GenerateCommand has the
 * child operand accept the shared visitor, reads the child's SQL from visitor.NodeData by the
 * child's Id, and passes it to the abstract two-argument overload that each subclass implements to
 * wrap that text. A node without a child passes an empty string as its child command.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Utility.Reflections;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public abstract class UnaryOperatorCommandGenerator : ICommandGenerator
    {
        private ICommandGenerator _childOperandCommandGenerator;

        protected QueryTreeCommandGeneratorVisitor visitor;

        public ICommandGenerator ChildOperandCommandGenerator
        {
            get
            {
                return _childOperandCommandGenerator;
            }
            set
            {
                _childOperandCommandGenerator = value;
            }
        }

        public abstract string GenerateCommand(QueryTreeNode treeNode, string childCommand);

        public UnaryOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
        {
            this.visitor = visitor;
        }

        public virtual string GenerateCommand(QueryTreeNode treeNode)
        {
            var unaryOperator = treeNode.ToUnaryOperator();
            var commandBuilder = string.Empty;
            if (unaryOperator.ChildOperand != null)
            {
                // Accept must run first: the read below expects the child's visit to have stored
                // its SQL in NodeData under its Id.
                unaryOperator.ChildOperand.Accept(visitor);
                commandBuilder = visitor.NodeData[unaryOperator.ChildOperand.Id];
            }
            return this.GenerateCommand(treeNode, commandBuilder);
        }
    }
}
