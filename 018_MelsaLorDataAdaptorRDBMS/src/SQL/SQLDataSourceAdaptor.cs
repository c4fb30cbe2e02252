/*
 * Adapts the data-source layer to SQL Server. Its properties hand out a new connection, schema
 * loader or query-tree generator on each read. Query and QueryMultiple first pass the query text
 * through a SQL normalizer workflow, then open a connection and run the text through Dapper. A
 * SqlException is logged and then rethrown as a framework exception. The normalizer workflow is
 * built once per adaptor instance and reused by Query, QueryMultiple and NormalizeQuery.
 */
using Dapper;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.SQL.Constants;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.QueryNormalizer.SQL;
using MelsaLor.Resource;
using MelsaLor.SQL;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.SqlClient;
using System.Transactions;

namespace MelsaLor.DataAdaptor.RDBMS.SQL
{
    /// <summary>
    /// With the Shared policy the container gives the same instance to every importer, so the
    /// lazily built normalizer below is also shared by all of them.
    /// </summary>
    [Export(typeof(IDataSourceAdaptor))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("ServerType", "572BD576-8C92-4901-AB2A-B16E38144813|MSSQL|[MSSQL] SQLServer")]
    public class SQLDataSourceAdaptor : DataSourceAdaptor
    {
        /// <summary>
        /// Stays null until QueryNormalizer is first read.
        /// </summary>
        private ISequenceWorkflow<SQLQueryNormalizerActivity, QueryNormalizerContext> _queryNormalizer;

        /// <summary>
        /// Returns Query Normalizer
        /// </summary>
        protected ISequenceWorkflow<SQLQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                // The workflow is created on the first read, and every later read returns that
                // same object.
                if (_queryNormalizer == null)
                    _queryNormalizer = new SequenceWorkflow<SQLQueryNormalizerActivity, QueryNormalizerContext>();
                return _queryNormalizer;
            }
        }

        /// <summary>
        /// Return the connection object
        /// </summary>
        public override IConnection Connection
        {
            // Each read builds a new SQLConnection, so callers never share one connection object.
            get { return new SQLConnection(); }
        }

        /// <summary>
        /// Creates a schema loader for loading database schema information
        /// </summary>
        /// <returns></returns>
        public override ISchemaLoader SchemaLoader
        {
            get { return new SQLSchemaLoader(); }
        }

        /// <summary>
        /// Returns a QueryTreeCommandGenerator which is used to transform QueryTree into query string for SQL server.
        /// </summary>
        public override QueryTreeCommandGenerator QueryTreeCommandGenerator
        {
            // Each read returns a new generator, so no generator state carries over between
            // queries.
            get { return new SQLQueryTreeCommandGenerator(); }
        }

        /// <summary>
        /// Query data from a query string
        /// <param name="connectionString">string</param>
        /// <param name="query">string</param>
        /// <param name="param">object</param>
        /// <param name="queryTimeout"></param>
        /// <returns></returns>
        /// </summary>
        public override IEnumerable<T> Query<T>(string connectionString, string query, object param = null, int queryTimeout = 60)
        {
            // Normalization runs before a connection is opened. The text the workflow leaves in
            // the context replaces the caller's query, so the normalized text is what reaches the
            // server.
            var queryNormalizerContext = new QueryNormalizerContext { Query = query };
            QueryNormalizer.Execute(queryNormalizerContext);
            query = queryNormalizerContext.Query;

            // The connection is disposed when the method returns. This works because the rows are
            // already buffered in memory by then.
            using (var conn = OpenConnection(connectionString))
            {
                try
                {
                    // The arguments are: no transaction, buffered set to true so all rows are read
                    // into a list, and queryTimeout passed as Dapper's command timeout in seconds,
                    // 60 by default.
                    return conn.Query<T>(query, param, null, true, queryTimeout);
                }
                catch (SqlException ex)
                {
                    Log(String.Format(Messages.MSG75, ex.ToString()), LogType.Error);

                    // The two syntax-error numbers become a TelteraException, and every other
                    // SqlException becomes a FusionException. The original exception survives only
                    // in the log. Exceptions that are not SqlException pass through unchanged.
                    if (new List<int> { Fusion.QUERY_INCORRECT_SYNTAX_CODE_1, Fusion.QUERY_INCORRECT_SYNTAX_CODE_2 }.Contains(ex.Number))
                    {
                        throw new TelteraException(Messages.FusionQueryInCorrectSyntax);
                    }
                    else
                    {
                        throw new FusionException(Messages.FusionCanNotQueryData);
                    }
                }
            }
        }

        /// <summary>
        /// Query data from a query string
        /// <param name="connectionStirng">string</param>
        /// <param name="query">string</param>
        /// <param name="param">object</param>
        /// <param name="queryTimeout"></param>
        /// <param name="action">Action of GridReader</param>
        /// <returns></returns>
        /// </summary>
        public override IEnumerable<T> QueryMultiple<T>(string connectionStirng, string query, object param = null, int queryTimeout = 60, Action<SqlMapper.GridReader> action = null)
        {
            var queryNormalizerContext = new QueryNormalizerContext { Query = query };
            QueryNormalizer.Execute(queryNormalizerContext);
            query = queryNormalizerContext.Query;

            using (var conn = OpenConnection(connectionStirng))
            {
                try
                {
                    // RemoveUnused tells Dapper to drop any parameter that the query text never
                    // references.
                    using (var gridReader = conn.QueryMultiple(query, new DynamicParameters(param) { RemoveUnused = true }, null, queryTimeout))
                    {
                        // This buffered read takes only the first result set. The optional action
                        // then receives the reader so it can read further sets, which it must do
                        // inside the callback, before the reader and connection are disposed.
                        var result = gridReader.Read<T>(true);
                        if (action != null)
                        {
                            action(gridReader);
                        }
                        // The buffered list stays valid after the reader and connection are
                        // disposed.
                        return result;
                    }
                }
                catch (SqlException ex)
                {
                    Log(String.Format(Messages.MSG75, ex.ToString()), LogType.Error);
                    if (new List<int> { Fusion.QUERY_INCORRECT_SYNTAX_CODE_1, Fusion.QUERY_INCORRECT_SYNTAX_CODE_2 }.Contains(ex.Number))
                    {
                        throw new TelteraException(Messages.FusionQueryInCorrectSyntax);
                    }
                    else
                    {
                        throw new FusionException(Messages.FusionCanNotQueryData);
                    }
                }
            }
        }

        /// <summary>
        /// Returns mapping between database data type vs BI base data type
        /// </summary>
        /// <returns></returns>
        public override List<DatabaseDataType> GetBaseDataTypes()
        {
            // Delegates the type mapping entirely to SQLSupportDataType.
            var databaseDataType = new SQLSupportDataType();
            return databaseDataType.GetBaseDataTypes();
        }

        /// <summary>
        /// Gets the connection string from a database connection string.
        /// </summary>
        /// <param name="connectionString">The database connection string</param>
        public override string GetConnectionStringWithServerAndDatabaseName(string connectionString)
        {
            // The builder throws on a string it cannot parse.
            var builder = new SqlConnectionStringBuilder(connectionString);
            // A string that already uses integrated security is returned as is, with all its keys.
            // Any other string is rebuilt from only the server and database, so credentials and
            // other settings are dropped. For example, "Server=db1;Database=Sales;User Id=u"
            // becomes "Server=db1;Database=Sales;Integrated Security=true;".
            if (builder.IntegratedSecurity)
                return connectionString;
            return $"Server={builder.DataSource};Database={builder.InitialCatalog};Integrated Security=true;";
        }

        /// <summary>
        /// Normalize query string
        /// </summary>
        /// <param name="query">string</param>
        /// <returns></returns>
        protected override string NormalizeQuery(string query)
        {
            // Applies the same normalization that Query and QueryMultiple run, and returns the
            // resulting text without executing it.
            var queryNormalizerContext = new QueryNormalizerContext { Query = query };
            QueryNormalizer.Execute(queryNormalizerContext);
            return queryNormalizerContext.Query;
        }
    }
}
