/*
 * Runs a query tree's commands and returns the root node's rows, each a dictionary from field
 * alias to value. A path-analysis visitor supplies the commands and runs each one in priority
 * order, filling result maps that are shared by all commands. The run happens on a background task
 * bounded by the query timeout, and optional global hooks may replace the tree before the run and
 * transform the rows after it.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelsaLor.Core.Factories;

namespace MelsaLor.Core.QueryEngine
{
    public class QueryTreeExecutor : IQueryTreeExecutor
    {
        public QueryTreeExecutor()
        { }

        /// <summary>
        /// Execute query tree
        /// </summary>
        /// <param name="queryTree"></param>
        /// <returns>
        /// List of IDictionary - data that fetched from database
        /// Key of dictionary is field alias, value is data
        /// </returns>
        public List<IDictionary<string, object>> Execute(QueryTree queryTree, IExtensibilityFactory extensibility = null, QueryTreePathAnalyzeVisitor visitor = null)
        {
            if (AdHocConfig.OnExecuting != null)
            {
                queryTree = AdHocConfig.OnExecuting(queryTree);
            }

            extensibility = extensibility ?? new ExtensibilityFactory();
            // A visitor passed in by the caller is rebound here to this tree's context and root,
            // so it works on this tree.
            var analyzeVisitor = visitor ?? new QueryTreePathAnalyzeVisitor(extensibility, queryTree.ContextData);
            analyzeVisitor.ContextData = queryTree.ContextData;
            analyzeVisitor.RootNode = queryTree.Root;
            var timeout = analyzeVisitor.ContextData.PerformanceSetting.QueryTimeoutValue;
            var resultSet = new Dictionary<Guid, List<IDictionary<string, object>>>();
            var executedNodes = new Dictionary<Guid, List<IDictionary<string, object>>>();

            var t = Task.Factory.StartNew(() =>
            {
                var commands = analyzeVisitor.OrderedCommands;
                foreach (QueryTreeExecutionInfo info in commands.OrderBy(i => i.ExecutionPriority))
                {
                    analyzeVisitor.ExecuteI(info, resultSet, executedNodes);
                }
            });
            // The timeout is in seconds, so 300 waits five minutes; if a command throws, Wait
            // raises an AggregateException instead of returning.
            if (t.Wait(TimeSpan.FromSeconds(timeout)))
            {
                // A null root, or no rows stored under the root's id, yields an empty list.
                var result = queryTree.Root != null && resultSet.ContainsKey(queryTree.Root.Id) ? resultSet[queryTree.Root.Id] : new List<IDictionary<string, object>>();
                return AdHocConfig.OnPostExecute != null ? AdHocConfig.OnPostExecute(queryTree, result) : result;
            }
            else
            {
                throw new FusionException(Messages.QueryTimeout);
            }
        }
    }
}
