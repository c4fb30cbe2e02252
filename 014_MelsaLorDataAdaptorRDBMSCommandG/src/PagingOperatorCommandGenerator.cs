/*
 * Handles a paging node by returning the child command with every " DISTINCT " (space-padded,
 * case-sensitive) replaced by a single space; nothing else is added.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Utility.Reflections;
using System;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class PagingOperatorCommandGenerator : UnaryOperatorCommandGenerator
    {
        public PagingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public virtual ExpressionCommandGenerator ExpressionCommandGenerator
        {
            get
            {
                // Reflection picks a type from this type's assembly that is assignable to
                // ExpressionCommandGenerator. Each access creates a new instance and copies the
                // context's functions, parameters and raw fields into it.
                var createdInstance = TypeUtil.GetAssignableInstanceFromAssembly(this.GetType(), typeof(ExpressionCommandGenerator)) as ExpressionCommandGenerator;
                createdInstance.SupportedFunctions = visitor.ContextData.AllSupportedFunctions;
                createdInstance.Parameters = visitor.ContextData.Parameters;
                createdInstance.RawFields = visitor.ContextData.RawFields;

                return createdInstance;
            }
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            return childCommand.Replace(" DISTINCT ", " ");
        }
    }
}
