/*
 * Renders a projection node through the inherited select-field generation, passing on the
 * operator's own top-projection, include-all-child-fields and calculated-field flags.
 */
using Dapper;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Components.QueryExpressionTree;
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class ProjectionOperatorCommandGenerator : SelectFieldCommandGenerator
    {
        public ProjectionOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var projectionOperator = Framework.Components.QueryExpressionTree.Operator.ProjectionOperator.GetData(treeNode);
            var command = GenerateCommand(childCommand, projectionOperator.Fields, projectionOperator, projectionOperator.IsTopProjection, projectionOperator.IncludeAllFieldFromChild, projectionOperator.PerformCalculatedField);

            if (projectionOperator.IsTopProjection)
            {
                // The top projection's SQL is kept in the shared TempData under "head", replacing
                // any earlier value stored under that key.
                visitor.ContextData.TempData["head"] = command;
            }

            return command;
        }
    }
}
