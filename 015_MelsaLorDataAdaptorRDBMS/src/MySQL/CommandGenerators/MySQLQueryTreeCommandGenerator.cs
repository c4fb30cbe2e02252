/*
 * Drives MySQL command generation for a query tree, runs queued pre-execution SQL, and applies
 * performance settings to the query header.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;
using System.Linq;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class MySQLQueryTreeCommandGenerator : QueryTreeCommandGenerator
    {
        protected override string GenerateCommand(QueryTreeNode operand, FusionContextData context)
        {
            // A fresh visitor per call gets the context before Accept so every node generator can
            // read it; the root's SQL is then read from NodeData by its Id.
            MySQLQueryTreeCommandGeneratorVisitor treeCommandGeneratorVisitor = new MySQLQueryTreeCommandGeneratorVisitor();
            treeCommandGeneratorVisitor.ContextData = context;
            operand.Accept(treeCommandGeneratorVisitor);
            return treeCommandGeneratorVisitor.NodeData[operand.Id];
        }

        protected override void RunPreExecution(string connectionString, FusionContextData context, IDataSourceAdaptor adaptor)
        {
            if (context.PreExecution != null && context.PreExecution.Count > 0)
            {
                // Keys are copied first because each value is replaced inside the loop, which
                // would break enumeration over the live key collection.
                var filterKeyList = context.PreExecution.Keys.ToList();
                foreach (var filterKey in filterKeyList)
                {
                    var sql = context.PreExecution[filterKey].ToString();
                    // Each stored SQL text is replaced in place by its query result, run with the
                    // shared context Parameters.
                    context.PreExecution[filterKey] = adaptor.Query<object>(connectionString, sql, context.Parameters, 0);
                }
            }
        }

        protected override void ApplyAdvancedSetting(FusionContextData context)
        {
            if (context.PerformanceSetting.UseNoLockValue)
            {
                context.QueryHeader = string.Format("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;\n{0}", context.QueryHeader);
            }
        }
    }
}
