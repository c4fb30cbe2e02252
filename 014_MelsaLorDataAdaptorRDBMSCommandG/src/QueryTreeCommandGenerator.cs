/*
 * Produces the final SQL text for a query tree against one context. GenerateQuery clears the
 * context's header, footer, pre-execution map and CTE list, then lets a visitor generate the root
 * node's command while node generators append to those shared parts. It then runs the
 * pre-execution copies against the database and wraps the command. The final text is header, CTE
 * query, command, footer, in that order.
 */
using Dapper;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class QueryTreeCommandGenerator
    {
        public QueryTreeCommandGenerator()
        {
        }

        public virtual string GenerateQuery(string connectionString, QueryTreeNode operand, FusionContextData context, IDataSourceAdaptor adaptor)
        {
            // The reset must come first because node generators append to the header, footer and
            // CTE list; without it, text from an earlier call on the same context would repeat.
            ResetQueryCommand(context);
            string generatedTempCommand = GenerateCommand(operand, context);
            RunPreExecution(connectionString, context, adaptor);

            // Field values are looked up by the root node's Id; a stored null entry skips the wrap
            // just as a missing key does.
            var fieldValues = context.FieldValues.ContainsKey(operand.Id.ToString()) ? context.FieldValues[operand.Id.ToString()] : new List<FieldValues>();
            if (fieldValues != null)
            {
                if (fieldValues.Any())
                {
                    var matchingFieldValueCommandGenerator = new MatchingFieldValueCommandGenerator();
                    generatedTempCommand = matchingFieldValueCommandGenerator.GenerateCommand(
                        generatedTempCommand, fieldValues);
                }
            }

            // Runs after generation so its transaction statements sit outside whatever the node
            // generators wrote: the begin goes before the header and the commit after the footer.
            ApplyAdvancedSetting(context);

            //Append Common Table Expressions
            if (context.CommonTableExpressions.Any())
            {
                generatedTempCommand = $"{context.CommonTableExpressionsQuery} {generatedTempCommand}";
            }

            if (!string.IsNullOrEmpty(context.QueryHeader))
            {
                generatedTempCommand = string.Format("{0} {1}", context.QueryHeader, generatedTempCommand);
            }
            
            if (!string.IsNullOrEmpty(context.QueryFooter))
            {
                generatedTempCommand = string.Format("{0} {1}", generatedTempCommand, context.QueryFooter);
            }

            return generatedTempCommand;
        }

        protected virtual void ApplyAdvancedSetting(FusionContextData context)
        {
            if (context.PerformanceSetting.UseNoLockValue)
            {
                context.QueryHeader = "begin transaction; set transaction isolation level read uncommitted;" + context.QueryHeader;
                context.QueryFooter += " commit transaction;";
            }
        }

        protected virtual string GenerateCommand(QueryTreeNode operand, FusionContextData context)
        {
            // A new visitor is created for each call, and the root's result is read from NodeData
            // by its Id after the tree is visited.
            QueryTreeCommandGeneratorVisitor generatorVisitor = new QueryTreeCommandGeneratorVisitor();
            generatorVisitor.ContextData = context;
            operand.Accept(generatorVisitor);

            return generatorVisitor.NodeData[operand.Id];
        }

        protected virtual void RunPreExecution(string connectionString, FusionContextData context, IDataSourceAdaptor adaptor)
        {
            // Each entry maps a target table to a select command. The select's rows are inserted
            // into that table using one named placeholder per column of the first row; for
            // example, columns Id and Name give "INSERT INTO T VALUES (@Id, @Name)", executed with
            // the whole row list. A select that returns no rows inserts nothing.
            var preExecution = context.PreExecution;
            if (preExecution != null && preExecution.Count > 0)
            {
                foreach (var preExecutionItem in preExecution)
                {
                    string tableName = preExecutionItem.Key;
                    string selectCommand = preExecutionItem.Value.ToString();

                    //Get Result of a record as template for the insert command
                    var result = adaptor.Query<object>(connectionString, selectCommand);

                    StringBuilder builder = new StringBuilder();
                    string insertCommand = "INSERT INTO {0} VALUES ({1})";

                    //Get all column
                    if (result.Any())
                    {
                        IDictionary<string, object> firstRecord = (dynamic)result.First();
                        foreach (var column in firstRecord.Keys)
                        {
                            builder.AppendFormat("@{0}, ", column);
                        }
                        insertCommand = string.Format(insertCommand, tableName, builder.ToString().TrimEnd(", ".ToCharArray()));

                        int recordInserted = adaptor.Execute(connectionString, insertCommand, result.ToList());
                    }
                }
            }
        }

        protected void ResetQueryCommand(FusionContextData context)
        {
            context.QueryHeader = string.Empty;
            context.QueryFooter = string.Empty;
            context.PreExecution = new Dictionary<string, object>();
            context.CommonTableExpressions = new List<string>();
        }
    }
}
