/*
 * Data access for SQL Server, registered through MEF as a shared ISystemRepository export. The
 * Query, QueryParentChild and Execute overrides first pass their SQL text through a normalizer
 * workflow that is created once and then reused. They then hand the rewritten text to the base
 * RDBMS implementation, and Query also runs inside a transaction scope helper. The class also
 * splits large IN-parameter lists into pages, loads an embedded schema script with the database
 * name filled in, and bulk-inserts query source rows with SqlBulkCopy.
 */
namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Linq;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Transactions;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Security;
    using System.ComponentModel.Composition;
    using MelsaLor.Framework;
    using MelsaLor.Framework.Components.SequenceWorkflows;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.Contexts;
    using MelsaLor.Framework.Models.Permissions;
    using MelsaLor.Framework.Enums;
    using MelsaLor.Framework.Utility;
    using MelsaLor.SQL;
    using MelsaLor.QueryNormalizer.SQL;
    /// <summary>
    /// With the Shared creation policy, a MEF container hands out one instance of this repository
    /// to every importer, so the cached normalizer is shared across callers.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ExportMetadata("ServerType", "572BD576-8C92-4901-AB2A-B16E38144813|MSSQL|[MSSQL] SQLServer")]
    [Export(typeof(ISystemRepository))]
    public class SQLSystemRepository : RDBMSSystemRepository
    {
        /// <summary>
        /// LoadProvisionScript replaces this token in the schema script with the database name
        /// taken from the connection string.
        /// </summary>
        private const string DATABASE_NAME_TEMPLATE = "{database_name}";

        /// <summary>
        /// GetManifestResourceStream needs this exact manifest name, including the namespace and
        /// folder path of the embedded file.
        /// </summary>
        private const string SCHEMA_SCRIPT_PATH = "MelsaLor.SystemRepository.RDBMS.SQL.Resources.SQLScripts._1._0.TelteraDBSchema.sql";

        /// <summary>
        /// A new list is built on each access, so callers that change it do not affect later reads.
        /// </summary>
        protected override List<string> StaticDataFiles => new List<string>()
        {
            SystemScript.FILE_STATIC_SQL,
            SystemScript.FILE_TENANT_SQL,
            SystemScript.FILE_LANGUAGE_SQL
        };

        private ISequenceWorkflow<SQLQueryNormalizerActivity, QueryNormalizerContext> _queryNormalizer;
        /// <summary>
        /// The workflow is created on first access and reused by every later Query,
        /// QueryParentChild and Execute call.
        /// </summary>
        protected ISequenceWorkflow<SQLQueryNormalizerActivity, QueryNormalizerContext> QueryNormalizer
        {
            get
            {
                if (_queryNormalizer == null)
                {
                    _queryNormalizer = new SequenceWorkflow<SQLQueryNormalizerActivity, QueryNormalizerContext>();
                }

                return _queryNormalizer;
            }
        }

        /// <summary>
        /// Each access returns a new SQLConnection object.
        /// </summary>
        public override IConnection Connection => new SQLConnection();

        public override IQueryCommand Queries => new QueryCommand();

        public SQLSystemRepository()
            : base()
        {

        }

        // Sync Version
        protected override List<T> Query<T>(string sql, object param = null, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, bool isStoredProcedure = false, bool unbuffered = false, bool isTextCommand = true, CommandType? commandType = null)
        {
            // The context carries the caller's SQL into the workflow and carries the rewritten SQL
            // back out.
            var queryNormalizerContext = new QueryNormalizerContext
            {
                Query = sql
            };

            this.QueryNormalizer.Execute(queryNormalizerContext);
            // The normalized text replaces the argument, so the base query only ever receives the
            // rewritten form.
            sql = queryNormalizerContext.Query;

            List<T> result = null;
            // A null timeout falls back to the repository settings, and the same value goes to
            // both the transaction scope and the command.
            commandTimeout = commandTimeout ?? this.SystemRepoSettings.CommandTimeout;
            // The closure captures the result. The final argument decides whether the helper
            // actually wraps the call in a transaction scope.
            TransactionUtil.QueryUnderTransactionScope(() =>
            {
                result = base.Query<T>(sql, param, transaction, buffered, commandTimeout, isStoredProcedure, unbuffered, isTextCommand, commandType);
            }, DefaultTransactionIsolationLevel, DefaultTransactionOption, commandTimeout, RuntimeSettings.EnableTransactionScope);
            return result;
        }

        public override List<TParent> QueryParentChild<TParent, TChild, TSubChild>(string sql, Guid? tenantId, Func<TParent, Guid> parentKeySelector, Func<TParent, IList<TChild>> childSelector, Func<TParent, bool> filterParent, Func<TChild, bool> filterChildren, Func<TSubChild, bool> filterSubChildren, object param = null, IDbTransaction transaction = null, bool buffered = true, string splitOn = "Id", int? commandTimeout = null, CommandType? commandType = null)
        {
            var queryNormalizerContext = new QueryNormalizerContext
            {
                Query = sql
            };

            this.QueryNormalizer.Execute(queryNormalizerContext);
            sql = queryNormalizerContext.Query;

            // When no param object is supplied, an anonymous object with a single tenantId member
            // is passed, so the SQL can reference that parameter.
            return base.QueryParentChild(sql, tenantId, parentKeySelector, childSelector, filterParent, filterChildren, filterSubChildren, param ?? new
            {
                tenantId = tenantId
            }, transaction, buffered, splitOn, commandTimeout, commandType);
        }

        // Excute Update
        protected override int Execute(string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var queryNormalizerContext = new QueryNormalizerContext
            {
                Query = sql
            };

            this.QueryNormalizer.Execute(queryNormalizerContext);
            sql = queryNormalizerContext.Query;

            // Unlike Query, this update path calls the base directly, without the transaction
            // scope helper.
            return base.Execute(sql, param, transaction, commandTimeout);
        }

        #region Override RDBMS Functions
        public override List<TResult> ParameterizeInOperator<T, TResult>(string filterField, List<T> ids, string query, string operatorName = "IN")
        {
            // IN lists are sent in chunks of at most this many ids.
            const int maxPacket = 1000;
            if (ids.Count <= maxPacket)
            {
                return this.ParameterizeBaseInOperator<T, TResult>(filterField, ids, query, QueryParameterConstants.IdsListOilSqlServer, operatorName);
            }

            int page = 0;
            List<T> seletedIds = new List<T>();
            var lists = new List<TResult>();
            // With 2500 ids, pages 0, 1 and 2 take 1000, 1000 and 500 ids. Page 3 is empty and
            // ends the loop, and the results are appended in page order.
            while ((seletedIds = ids.Skip(page * maxPacket).Take(maxPacket).ToList()).Count() > 0)
            {
                lists.AddRange(this.ParameterizeBaseInOperator<T, TResult>(filterField, seletedIds, query, QueryParameterConstants.IdsListOilSqlServer, operatorName));
                page++;
            }

            return lists.ToList();
        }

        public override string LoadProvisionScript(string connectionString)
        {
            // The connection object extracts the target database name, which is later substituted
            // into the script.
            string databaseName = this.Connection.GetDatabaseName(connectionString);
            Assembly assembly = Assembly.GetExecutingAssembly();
            var stream = assembly.GetManifestResourceStream(SQLSystemRepository.SCHEMA_SCRIPT_PATH);
            using (StreamReader reader = new StreamReader(stream))
            {
                var result = reader.ReadToEnd();
                // Replace swaps every occurrence of the token, not just the first one.
                result = result.Replace(SQLSystemRepository.DATABASE_NAME_TEMPLATE, databaseName);
                return result;
            }
        }

        protected override int AddBatchQuerySourceFields(List<QuerySourceField> querySourceFields, int commandTimeout, int insertBatchSize)
        {
            // A null list returns 0 without opening a connection. An empty list still goes through
            // the bulk copy.
            if (querySourceFields == null)
            {
                return 0;
            }

            // The DataTable's TableName becomes the bulk copy destination, so the Queries builder
            // decides which table is written.
            var dataTable = this.Queries.GetQuerySourceFieldTable(querySourceFields);

            using (var conn = (SqlConnection)this.OpenConnection(""))
            using (var sbc = new SqlBulkCopy(conn))
            {
                sbc.BatchSize = insertBatchSize;
                sbc.BulkCopyTimeout = commandTimeout;
                sbc.DestinationTableName = dataTable.TableName;

                // Each column maps to a destination column of the same name, so the DataTable
                // column names must match the target table.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    sbc.ColumnMappings.Add(dataTable.Columns[i].ColumnName, dataTable.Columns[i].ColumnName);
                }

                sbc.WriteToServer(dataTable);
            }

            // The return value is the input count, not a row count reported by the server.
            return querySourceFields.Count;
        }

        protected override void AddBatchQuerySources(List<QuerySource> querySources, int commandTimeout, int insertBatchSize)
        {
            // A null or empty list is skipped entirely. This method returns nothing, unlike the
            // field variant.
            if (querySources != null && querySources.Count > 0)
            {
                var dataTable = this.Queries.GetQuerySourceTable(querySources);

                using (var conn = (SqlConnection)this.OpenConnection(""))
                using (var sbc = new SqlBulkCopy(conn))
                {
                    // The batch size and timeout come from the caller, the same way they do in
                    // AddBatchQuerySourceFields.
                    sbc.BatchSize = insertBatchSize;
                    sbc.BulkCopyTimeout = commandTimeout;
                    sbc.DestinationTableName = dataTable.TableName;

                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        sbc.ColumnMappings.Add(dataTable.Columns[i].ColumnName, dataTable.Columns[i].ColumnName);
                    }

                    sbc.WriteToServer(dataTable);
                }
            }
        }
        #endregion
    }
}
