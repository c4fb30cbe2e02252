/*
 * Runs queries against Oracle for the data adaptor framework and supplies the Oracle connection,
 * schema loader, command generator and data types to it. Plain queries are normalized by a
 * workflow and run through Dapper. A query that starts with the block marker is normalized and
 * split into tagged blocks instead. Its drop blocks run first, then its select blocks, and on the
 * way out the connection pool is cleared and its create-table blocks run on a fresh connection.
 * Oracle errors 900 and 933 become a syntax exception, and other Oracle errors a generic query
 * failure.
 */
using MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators;
using System;
using System.Collections.Generic;
using MelsaLor.Framework;
using System.Data;
using Oracle.ManagedDataAccess.Client;
using Dapper;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.QueryNormalizer.Oracle;
using MelsaLor.DataAdaptor.RDBMS.Oracle.Constants;
using System.ComponentModel.Composition;
using MelsaLor.SystemRepository.RDBMS.Oracle;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle
{

    [Export(typeof(IDataSourceAdaptor))]
    [ExportMetadata("ServerType", "93942448-C715-4F98-85E2-9292ED7CA4BC|ORACL|[ORACL] Oracle")]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class OracleDataSourceAdaptor : DataSourceAdaptor
    {
        /// <summary>
        /// {0} is the block tag. The pattern matches "--TAG--" through the nearest "--ENDTAG--" and
        /// captures the text between them as Content; [\s\S] lets the capture span newlines. For
        /// example, "--SELECTQUERY--SELECT 1 FROM DUAL--ENDSELECTQUERY--" gives Content "SELECT 1
        /// FROM DUAL".
        /// </summary>
        private const String REG_BLOCK_FORMAT = "--{0}--(?<Content>([\\s\\S]*?))--END{0}--";

        private ISequenceWorkflow<OracleQueryNormalizerActivity, QueryNormalizerContext> _queryNormalizer;

        #region Properties
        /// <summary>
        /// The workflow is created on first access and then reused by every later NormalizeQuery
        /// call on this instance.
        /// </summary>
        protected ISequenceWorkflow<OracleQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                if (_queryNormalizer == null)
                {
                    _queryNormalizer = new SequenceWorkflow<OracleQueryNormalizerActivity, QueryNormalizerContext>();
                }

                return _queryNormalizer;
            }
        }
        #endregion
        /// <summary>
        /// Each read returns a new connection object, as do SchemaLoader and
        /// QueryTreeCommandGenerator below.
        /// </summary>
        public override IConnection Connection
        {
            get
            {
                return new MelsaLor.Oracle.OracleConnection();
            }
        }

        public override DataAdaptor.SQL.SchemaLoader.ISchemaLoader SchemaLoader
        {
            get
            {
                return new OracleSchemaLoader();
            }
        }

        public override QueryTreeCommandGenerator QueryTreeCommandGenerator
        {
            get
            {
                return new OracleQueryTreeCommandGenerator();
            }
        }

        /// <summary>
        /// Format template: {0} is wrapped as a subquery, and ROWNUM &lt; 2 keeps at most its first
        /// row.
        /// </summary>
        public override string GetFirstValueInFilteredQuery
        {
            get
            {
                return @"
                SELECT X.* 
                FROM ({0}) X
                WHERE ROWNUM < 2
            ";
            }
        }

        public OracleDataSourceAdaptor() : base() { }

        /// <summary>
        /// A marked block query goes to QueryMultiple, which normalizes it and opens its own
        /// connection while this one stays open; any other query is normalized here first.
        /// </summary>
        public override IEnumerable<T> Query<T>(string connectionString, string query, object param = null, int queryTimeout = 60)
        {
            using (var connection = OpenConnection(connectionString))
            {
                try
                {
                    if (IsQueryMultiple(query))
                    {
                        return QueryMultiple<T>(connectionString, query, param, queryTimeout);
                    }
                    query = NormalizeQuery(query);
                    return connection.Query<T>(query, param, commandType: CommandType.Text, commandTimeout: queryTimeout);
                }
                catch (OracleException ex)
                {
                    Log(@"An error occurs while query to the server " + ex.ToString(), Framework.Constants.LogType.Error);
                    // ORA-00900 (invalid SQL statement) and ORA-00933 (SQL command not properly
                    // ended) are reported as incorrect syntax.
                    var errCodeNotHaveCorrectSyntax = new List<int> { 900, 933 };
                    if (errCodeNotHaveCorrectSyntax.Contains(ex.Number))
                    {
                        throw new Framework.Exceptions.TelteraException(Resource.Messages.FusionQueryInCorrectSyntax);
                    }
                    throw new Framework.Exceptions.FusionException(Resource.Messages.FusionCanNotQueryData);
                }
            }
        }

        public override List<Framework.Models.DatabaseDataType> GetBaseDataTypes()
        {
            var baseTypes = new OracleSupportDataType();
            return baseTypes.GetBaseDataTypes();
        }

        /// <summary>
        /// Opening the connection makes an unreachable server fail here. Only the data source is
        /// kept, so "Data Source=orcl;User Id=u" yields "SERVER=orcl; DATABASE=".
        /// </summary>
        public override string GetConnectionStringWithServerAndDatabaseName(string connectionString)
        {
            using (var connection = OpenConnection(connectionString))
            {
                OracleConnectionStringBuilder strBld = new OracleConnectionStringBuilder(connectionString);
                return string.Format("SERVER={0}; DATABASE=", strBld.DataSource);
            }
        }
        #region Helper method
        /// <summary>
        /// Each REMOVE TABLE block's content is appended to dropCommand in order, and the blocks
        /// are then cut out of the returned query. The (.+) in the tag needs at least one character
        /// after "REMOVE TABLE " in both the start and end markers.
        /// </summary>
        protected override string StripOutDropTableCommand(string query, List<string> dropCommand)
        {
            string dropCommandRegex = string.Format(REG_BLOCK_FORMAT, "REMOVE TABLE (.+)");
            RegexOptions regOption = RegexOptions.Multiline;
            foreach (Match match in Regex.Matches(query, dropCommandRegex, regOption))
            {
                if (match.Success)
                {
                    dropCommand.Add(match.Groups["Content"].Value);
                }
            }
            return Regex.Replace(query, dropCommandRegex, string.Empty, regOption);
        }
        /// <summary>
        /// The normalizer changes context.Query in place, and the rewritten text is returned.
        /// </summary>
        protected override string NormalizeQuery(string query)
        {
            var context = new QueryNormalizerContext() { Query = query };
            QueryNormalizer.Execute(context);
            return context.Query;
        }
        /// <summary>
        /// Commands are run one by one through Execute, and blank entries are skipped.
        /// </summary>
        protected override void DropTemporaryTables(string connectionString, List<string> dropCommands)
        {
            if (dropCommands == null || !dropCommands.Any()) return;

            dropCommands.Where(r => !string.IsNullOrWhiteSpace(r)).ToList().ForEach(r =>
            {
                Execute(connectionString, r, null);
            });
        }
        #endregion

        /// <summary>
        /// The query must begin with this exact text, spaces included, so leading whitespace stops
        /// it being treated as a block query.
        /// </summary>
        private bool IsQueryMultiple(string query)
        {
            return query.StartsWith("-- BEGIN BLOCK(EXEC TO FETCH DATA )   --");
        }

        public override IEnumerable<T> QueryMultiple<T>(string connectionString, string query, object param = null, int queryTimeout = 60, Action<SqlMapper.GridReader> action = null)
        {
            query = NormalizeQuery(query);
            // Block contents are taken after normalization. The lists are read back through
            // dynamic binding from the anonymous object.
            dynamic blocks = ParseQueryBlock(query);
            List<string> droptables = blocks.DropTable;
            List<string> createtables = blocks.CreateTemporaryTableCommand;
            List<string> queries = blocks.SelectCommand;

            IEnumerable<T> result = new List<T>();
            using (var conn = OpenConnection(connectionString))
            {
                try
                {
                    // Drop blocks run before any select, each with the caller's parameters.
                    droptables.Where(r => !string.IsNullOrWhiteSpace(r)).ToList().ForEach(r =>
                    {
                        conn.Execute(r, param);
                    });
                    if (queries.Any())
                    {
                        // With two or more select blocks only the first two are used. "SELECT a
                        // FROM t" and "SELECT * FROM DAO" become " WITH DAO AS (SELECT a FROM
                        // t)(SELECT * FROM DAO)".
                        if (queries.Count > 1)
                        {
                            var firstquery = queries.First();
                            var ctequery = queries.Skip(1).Take(1).First();
                            var newquery = $@" WITH DAO AS ({firstquery})({ctequery})";
                            // Two output parameters, a ref cursor and an error-message string, are
                            // added, and then each property of param is added as an input under
                            // its own name.
                            var parameters = new OracleDynamicParameters();
                            parameters.Add("v_ref_data", OracleDbType.RefCursor, ParameterDirection.Output);
                            parameters.Add("v_sql_err_msg", OracleDbType.Varchar2, ParameterDirection.Output);
                            foreach (var val in MelsaLor.Utility.ExpandoUtil.AnonymousObjectToDictionary(param))
                            {
                                parameters.Add($@"{val.Key}", val.Value);
                            }
                            // The first result set is read, and action may read further grids
                            // before the reader is disposed. The finally block still runs after
                            // this return.
                            using (var multi = conn.QueryMultiple(newquery, parameters))
                            {
                                result = multi.Read<T>();
                                action?.Invoke(multi);
                                return result;
                            }
                        }
                        else
                        {

                            // A single select block runs as plain text with the caller's timeout.
                            result = conn.Query<T>(queries.First(), param, commandType: CommandType.Text, commandTimeout: queryTimeout);
                        }
                    }
                }
                catch (OracleException ex)
                {
                    Log(@"An error occurs while query to the server " + ex.ToString(), Framework.Constants.LogType.Error);
                    var errCodeNotHaveCorrectSyntax = new List<int> { 900, 933 };
                    if (errCodeNotHaveCorrectSyntax.Contains(ex.Number))
                    {
                        throw new Framework.Exceptions.TelteraException(Resource.Messages.FusionQueryInCorrectSyntax);
                    }
                    throw new Framework.Exceptions.FusionException(Resource.Messages.FusionCanNotQueryData);
                }
                finally
                {
                    // This runs on success, error or early return. The pool for this connection is
                    // cleared before a new connection is opened for the create-table blocks.
                    conn.Close();
                    OracleConnection.ClearPool((OracleConnection)conn);
                    using (var conn2 = OpenConnection(connectionString))
                    {
                        createtables.Where(r => !string.IsNullOrWhiteSpace(r)).ToList().ForEach(r =>
                        {
                            conn2.Execute(r, param);
                        });
                    }
                }
            }
            // Without any select block, the empty list is returned.
            return result;
        }
        /// <summary>
        /// The count CTE plus a trailing comma goes right after the last end-of-temp-block marker,
        /// matched case-insensitively. Without the marker it is appended after a comma at the end
        /// of the query.
        /// </summary>
        protected override string InsertCountTotalCommand(string query, Framework.Models.FusionContextData context)
        {
            var pIndex = "--[END TEMP SQL Block--]";
            var index = query.LastIndexOf(pIndex, StringComparison.OrdinalIgnoreCase);
            if (index != -1)
            {
                var pAddTotalCommand = $@"{CountTotalCommand(context)},";
                return query.Insert(index + pIndex.Length, pAddTotalCommand);
            }
            return $@"{query},
                    {CountTotalCommand(context)}";
        }
        /// <summary>
        /// Falls back to the base text unless TempData has "count_star" or "TOTAL_ROW";
        /// "count_star" wins when both exist.
        /// </summary>
        protected override string CountTotalCommand(Framework.Models.FusionContextData context)
        {
            if (!context.TempData.ContainsKey("count_star") && !context.TempData.ContainsKey("TOTAL_ROW"))
            {
                return base.CountTotalCommand(context);
            }

            var totalColumn = context.TempData.ContainsKey("count_star") ? context.TempData["count_star"].ToString() : context.TempData["TOTAL_ROW"].ToString();
            // Removes the "TABLE_RESULTS"( prefix, so "COUNT(*)" is left as the expression to
            // select.
            totalColumn = totalColumn.Replace("\"TABLE_RESULTS\"(", "");

            // Adds a "total" CTE that selects the count expression from "IZ_TABLE_RESULTS" after
            // the context's existing CTEs.
            return string.Format(@"   
            {0},
            total AS (
                SELECT {1} AS total
                FROM ""IZ_TABLE_RESULTS""
            )", context.CommonTableExpressionsQuery, totalColumn);
        }
        private dynamic ParseQueryBlock(string query)
        {
            return new
            {
                SelectCommand = ParseBlocks(query, "SELECTQUERY"),
                DropTable = ParseBlocks(query, "REMOVE TABLE"),
                CreateTemporaryTableCommand = ParseBlocks(query, "CREATE TABLE")
            };
        }
        /// <summary>
        /// Matching ignores case and lets "." span newlines. Contents come back in the order they
        /// appear, and the list is empty when the tag is absent.
        /// </summary>
        private List<string> ParseBlocks(string r, string pBlockType)
        {
            var blockRegOption = string.Format(REG_BLOCK_FORMAT, pBlockType);
            var regOptions = (RegexOptions.Singleline | RegexOptions.IgnoreCase);
            List<string> output = new List<string>();
            foreach (Match match in Regex.Matches(r, blockRegOption, regOptions))
            {
                if (match.Success)
                {
                    output.Add(match.Groups["Content"].Value);
                }
            }
            return output;
        }
    }
}
