/*
 * Appends a MySQL LIMIT clause to the child command and also records the result in the context's
 * TempData under "Limit", overwriting any earlier entry.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class MySQLResultLimitOperatorCommandGenerator : ResultLimitOperatorCommandGenerator
    {
        public MySQLResultLimitOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {

        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var resultLimitOperator = treeNode as ResultLimitOperator;
            string resultLimitExpression = "{0} LIMIT {1}";
            // Example: child "SELECT * FROM t" and Limit 100 give "SELECT * FROM t LIMIT 100".
            var limit = string.Format(resultLimitExpression, childCommand, resultLimitOperator.Limit);
            visitor.ContextData.TempData["Limit"] = limit;
            return limit;
        }
    }
}
