/*
 * Sets the query tree root to an operand for the report's first data source when the report has at
 * least one data source and no relationships. Any failure is logged through the default log
 * manager when one exists and replaced by a TelteraException carrying only Messages.ServerError,
 * so the original exception is not passed on to callers.
 */
using System;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logging;
using MelsaLor.Resource;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildTreeForReportDataSourceActivity : QueryTreeBuilderActivity
    {
        public BuildTreeForReportDataSourceActivity()
        {
        }

        public override int Order
        {
            get { return 10; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);
            try
            {
                if (Context.ReportDefinition.ReportDataSource.Count > 0)
                {
                    // Reports with relationships are not handled here, and the root is left as it
                    // was.
                    if (Context.ReportDefinition.ReportRelationship.Count == 0)
                    {
                        // Only the first data source is used; QuerySourceId is nullable and .Value
                        // throws when it has no value, which ends in the catch below.
                        var querySourceId = Context.ReportDefinition.ReportDataSource[0].QuerySourceId.Value;
                        var querySource = Context.AllQuerySources[querySourceId];
                        // Do not pass in alias from data source, BAL code should not use 
                        // alias to do the join or relationship
                        Operand operand = CreateOperand(querySourceId, querySource, string.Empty, Guid.Empty);
                        Context.QueryTree.Root = operand;
                    }
                }
            }
            catch (Exception ex)
            {
                // wrap all exceptions in an TelteraException and re-throw
                ILogManager logManager = Context.Extensibility.GetDefaultLogManager();
                if (logManager != null)
                {
                    var log = logManager.GetLogger(GetType());
                    log.Error("Exception is thrown while building tree from data source.", ex);
                }
                throw new Framework.Exceptions.TelteraException(Messages.ServerError);
            }
        }
    }
}
