/*
 * Wraps a child query in an outer SELECT TOP with the node's limit. When the child is a sort whose
 * text holds more than one ORDER BY, the last ORDER BY clause is cut from the subquery and placed
 * after the outer query.
 */
using System.Text.RegularExpressions;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class ResultLimitOperatorCommandGenerator : UnaryOperatorCommandGenerator
    {
        public ResultLimitOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override string GenerateCommand(Framework.Components.QueryExpressionTree.QueryTreeNode treeNode, string childCommand)
        {
            var operatorNode = treeNode as ResultLimitOperator;
            // Placeholder 2 follows the TOP alias after a space, so a moved ORDER BY becomes the outer
            // query's ordering. When it is empty, the alias is plain TOP.
            var statement = @"SELECT TOP {0} * FROM ({1}) TOP {2}";

            var index = 0;
            var subOrderClause = string.Empty;
            // The lazy pattern matches only each ORDER BY keyword pair; a split position is taken
            // only with two or more matches, at the start of the last one, so a single ORDER BY
            // stays inside the subquery.
            var subOrder = Regex.Matches(childCommand,@"ORDER\s+BY.*?");
            if (subOrder.Count > 1)
            { 
                index = subOrder[subOrder.Count - 1].Index;
            }
            
            if (index > 0)
            {
                if (operatorNode.ChildOperand as SortingOperator != null)
                {
                    subOrderClause = childCommand.Substring(index);
                    childCommand = childCommand.Substring(0, index);
                    // When the ResultLimit key is present, ResultLimitReplace must be too or the
                    // indexer throws; the moved clause then has " TOP limit " swapped for " TOP
                    // replacement ".
                    if (visitor.TempData.ContainsKey("ResultLimit"))
                    {
                        var limit = visitor.TempData["ResultLimit"].ToString();
                        var newLimit = visitor.TempData["ResultLimitReplace"].ToString();
                        subOrderClause = subOrderClause.Replace(string.Format(" TOP {0} ", limit), string.Format(" TOP {0} ", newLimit));
                    }
                }
            }

            var command = string.Format(statement, operatorNode.Limit, childCommand, subOrderClause);

            // Records the wrapper built from the child text after any clause was cut off, in
            // ContextData.TempData rather than the visitor's TempData.
            visitor.ContextData.TempData["ResultLimit"] = string.Format("SELECT TOP {0} * FROM ({1})", operatorNode.Limit, childCommand);
            
            return command;
        }
    }
}
