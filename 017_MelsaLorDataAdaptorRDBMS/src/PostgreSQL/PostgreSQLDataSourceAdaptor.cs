/*
 * Runs queries against PostgreSQL for the data-source framework: each query goes through a shared
 * normalizer workflow, is executed with Dapper on a newly opened connection, and Npgsql failures
 * are logged and turned into framework exceptions. The normalizer is built lazily once and reused
 * by Query, QueryMultiple and NormalizeQuery. The adaptor also reports supported versions, formats
 * connection display text and reads the server version from a version query.
 */
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using Npgsql;
using MelsaLor.PostgreSQL;
using MelsaLor.QueryNormalizer.PostgreSQL;
using MelsaLor.Resource;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel.Composition;
using System.Text.RegularExpressions;
using MelsaLor.DataAdaptor;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL
{
    /// <summary>
    /// Shared creation policy makes the container hand out a single instance, so the normalizer
    /// below is reused by every caller.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("ServerType", "F2638ED5-70E5-47DA-A052-4DA0C1888FCF|PGSQL|[PGSQL] PostgreSQL")]
    [Export(typeof(IDataSourceAdaptor))]
    public class PostgreSQLDataSourceAdaptor : DataSourceAdaptor
    {
        /// <summary>
        /// Stays null until QueryNormalizer first reads it.
        /// </summary>
        private ISequenceWorkflow<PostgreSQLQueryNormalizerActivity, QueryNormalizerContext> queryNormalizer;

        protected ISequenceWorkflow<PostgreSQLQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                if (this.queryNormalizer == null)
                {
                    this.queryNormalizer = new SequenceWorkflow<PostgreSQLQueryNormalizerActivity, QueryNormalizerContext>();
                }

                return this.queryNormalizer;
            }
        }

        /// <summary>
        /// Each read returns a new object; SchemaLoader and QueryTreeCommandGenerator behave the
        /// same.
        /// </summary>
        public override IConnection Connection => new PostgreSQLConnection();

        public override ISchemaLoader SchemaLoader => new PostgreSQLSchemaLoader();

        public override QueryTreeCommandGenerator QueryTreeCommandGenerator => new CommandGenerators.PostgreSQLQueryTreeCommandGenerator();

        /// <summary>
        /// Prefix for an existence probe that returns the constant 1 for each matching row instead
        /// of column data.
        /// </summary>
        public override string GetFirstValueInFilteredQuery => "SELECT 1 FROM ";

        protected override Dictionary<string, Version> SupportedOperations
        {
            get
            {
                // Writes 9.4 into the version entry of the dictionary the base returns, replacing
                // any value already there.
                var dic = base.SupportedOperations;
                dic[Constants.EnvironmentConstant.DATABASE_VERSION] = new Version(9, 4);
                return dic;
            }
        }

        protected override Dictionary<string, Version> PartialSupportedOperations
        {
            get
            {
                var dic = base.PartialSupportedOperations;
                dic[Constants.EnvironmentConstant.DATABASE_VERSION] = new Version(9, 4);
                return dic;
            }
        }

        public override IEnumerable<T> Query<T>(string connectionString, string query, object param = null, int queryTimeout = 60)
        {
            var queryNormalizerContext = new QueryNormalizerContext() { Query = query };
            this.QueryNormalizer.Execute(queryNormalizerContext);
            query = queryNormalizerContext.Query;
            using (var conn = OpenConnection(connectionString))
            {
                try
                {
                    // Dapper buffers by default, so the rows are read in full before the
                    // connection is disposed and the returned sequence stays usable.
                    return conn.Query<T>(query, param, commandTimeout: queryTimeout, commandType: CommandType.Text);
                }
                catch (NpgsqlException exception)
                {
                    // The full exception is logged here because the exceptions thrown below carry
                    // only a resource message and do not keep it as an inner exception.
                    Log("Npgsql Exception: " + exception.ToString());
                    var queryInCorrectSyntaxErrorCodes = new List<string>() { PostgreSQLExceptionConstant.SYNTAX_ERROR_CODE, PostgreSQLExceptionConstant.TABLE_NOT_EXIST_CODE };
                    // The as cast gives null for an NpgsqlException that is not a
                    // PostgresException, and that null is what gets looked up; only the
                    // syntax-error and missing-table codes lead to the incorrect-syntax message.
                    if (queryInCorrectSyntaxErrorCodes.Contains((exception as PostgresException)?.SqlState))
                    {
                        throw new TelteraException(Messages.FusionQueryInCorrectSyntax);
                    }
                    else
                    {
                        // Every other database failure is reported as a general can-not-query
                        // error.
                        throw new FusionException(Messages.FusionCanNotQueryData);
                    }
                }
            }
        }

        public override IEnumerable<T> QueryMultiple<T>(string connectionString, string query, object param = null, int queryTimeout = 60, Action<SqlMapper.GridReader> action = null)
        {
            var queryNormalizerContext = new QueryNormalizerContext() { Query = query };
            this.QueryNormalizer.Execute(queryNormalizerContext);
            query = queryNormalizerContext.Query;
            using (var conn = OpenConnection(connectionString))
            {
                try
                {
                    // Unlike Query, param is converted to an ExpandoObject before it is passed to
                    // Dapper.
                    using (var gridReader = conn.QueryMultiple(query, ExpandoUtil.ConvertDictionaryObjectToExpandoObject(param), commandTimeout: queryTimeout, commandType: CommandType.Text))
                    {
                        // buffered: true reads the first result set into memory, so it outlives
                        // the reader; later result sets are left for action, which must read them
                        // before the reader and connection are disposed.
                        var result = gridReader.Read<T>(buffered: true);
                        if (action != null)
                        {
                            action(gridReader);
                        }

                        return result;
                    }
                }
                catch (NpgsqlException exception)
                {
                    Log("Npgsql Exception: " + exception.ToString());
                    var queryInCorrectSyntaxErrorCodes = new List<string>() { PostgreSQLExceptionConstant.SYNTAX_ERROR_CODE, PostgreSQLExceptionConstant.TABLE_NOT_EXIST_CODE };
                    if (queryInCorrectSyntaxErrorCodes.Contains((exception as PostgresException)?.SqlState))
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

        public override List<DatabaseDataType> GetBaseDataTypes()
        {
            var postgreSqlSupportDataType = new PostgreSQLSupportDataType();
            return postgreSqlSupportDataType.GetBaseDataTypes();
        }

        public override string GetConnectionStringWithServerAndDatabaseName(string connectionString)
        {
            // Parsing the connection string here means malformed input throws from the builder.
            var connectionBuilder = new NpgsqlConnectionStringBuilder(connectionString);
            // With integrated security the string is returned unchanged; otherwise only host and
            // database go into the display format, so the password is left out.
            if (connectionBuilder.IntegratedSecurity)
            {
                return connectionString;
            }

            return string.Format(EnvironmentConstant.DATABASE_INFORMATION_FORMAT_STRING, connectionBuilder.Host, connectionBuilder.Database);
        }

        /// <summary>
        /// Runs the same normalizer pass as Query, returning the rewritten text without executing
        /// it.
        /// </summary>
        protected override string NormalizeQuery(string query)
        {
            var queryNormalizerContext = new QueryNormalizerContext() { Query = query };
            this.QueryNormalizer.Execute(queryNormalizerContext);
            return queryNormalizerContext.Query;
        }

        protected override Version GetDatabaseVersion(string connectionString)
        {
            // 9.4 is kept when the query returns no row, empty text or nothing that matches the
            // pattern.
            var firstDBVersion = new Version(9, 4);
            using (var conn = OpenConnection(connectionString))
            {
                var sqlCmd = PostgreSQLEnvironmentConstant.GET_VERSION_SQLCMD;
                // A null timeout leaves Dapper's default in place; only the first row's text is
                // used.
                var firstResult = conn.Query<string>(sqlCmd, commandTimeout: null, commandType: CommandType.Text).FirstOrDefault();

                if (!string.IsNullOrEmpty(firstResult))
                {
                    // A match needs at least one dot group, so a bare number such as 13 leaves the
                    // default, while a dotted run like 9.4 becomes Version(9, 4); Version accepts
                    // two to four parts.
                    string pattern = @"\d+(\.\d+)+";
                    Regex r = new Regex(pattern);
                    Match m = r.Match(firstResult);
                    if (m.Success)
                    {
                        string result = m.Value;
                        firstDBVersion = new Version(result);
                    }
                }
            }

            return firstDBVersion;
        }
    }
}
