/*
 * Relational adaptor base. Subclasses supply Connection, SchemaLoader and
 * QueryTreeCommandGenerator, and most members forward to them. In the tree query path, the
 * generated SQL loses its drop-table commands and runs through Query<T>, which opens a new
 * connection for each call. The drops then run in a finally block. CanQuery checks the server
 * version against the operation lists, and NormalizeQuery and StripOutDropTableCommand are
 * identity hooks here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;

namespace MelsaLor.DataAdaptor.RDBMS
{
    /// <summary>
    /// Common base of the relational data adaptors (MySQL, Oracle, PostgreSQL, SQL Server): the
    /// connection, schema loader and command generator come from the engine's adaptor; this class
    /// turns query trees into commands through them and runs those through Dapper.
    /// </summary>
    public abstract class DataSourceAdaptor : IDataSourceAdaptor
    {
        /// <summary>The key of the database version that the supported-operation lists require.</summary>
        public const string DatabaseVersionKey = "DATABASE_VERSION";

        /// <summary>
        /// Optional; Log does nothing when this or its logger is null.
        /// </summary>
        public ILogManager LogManager { get; set; }

        public abstract IConnection Connection { get; }

        public abstract ISchemaLoader SchemaLoader { get; }

        public abstract QueryTreeCommandGenerator QueryTreeCommandGenerator { get; }

        /// <summary>Format of the command that reads the first value of a filtered value.</summary>
        public virtual string GetFirstValueInFilteredQuery => "SELECT TOP 1 1 FROM ";

        /// <summary>Operations the adaptor runs in full, with the lowest database version each needs.</summary>
        protected virtual Dictionary<string, Version> SupportedOperations => new Dictionary<string, Version> { { DatabaseVersionKey, new Version(0, 0) } };

        /// <summary>Operations the adaptor runs in part, with the lowest database version each needs.</summary>
        protected virtual Dictionary<string, Version> PartialSupportedOperations => new Dictionary<string, Version> { { DatabaseVersionKey, new Version(0, 0) } };

        /// <summary>
        /// Each call opens its own connection, and callers dispose it through using.
        /// </summary>
        protected IDbConnection OpenConnection(string connectionString)
        {
            return Connection.OpenConnection(connectionString);
        }

        protected void Log(string message, LogType logType = LogType.Info)
        {
            var logger = LogManager?.GetLogger(GetType());
            if (logger == null) return;
            // Every log type other than Error is written as info.
            if (logType == LogType.Error) logger.Error(message); else logger.Info(message);
        }

        public virtual ConnectionStatus TestConnection(Guid serverType, string connectionString) => Connection.TestConnection(serverType, connectionString);

        public virtual string GetDatabaseServer(string connectionString) => Connection.GetDatabaseServer(connectionString);

        public virtual string GetDatabaseName(string connectionString) => Connection.GetDatabaseName(connectionString);

        public virtual string GetUserName(string connectionString) => Connection.GetUserName(connectionString);

        public virtual string GetConnectionStringWithServerAndDatabaseName(string connectionString) => connectionString;

        public virtual IEnumerable<T> Query<T>(string connectionString, string query, object param = null, int queryTimeout = 60)
        {
            // Normalizing first means a subclass rewrite applies to every query run here.
            query = NormalizeQuery(query);
            using (var conn = OpenConnection(connectionString))
            {
                // buffered: true reads all rows into memory before the using block disposes the
                // connection, so the result stays readable afterwards.
                return conn.Query<T>(query, param, buffered: true, commandTimeout: queryTimeout);
            }
        }

        public virtual IEnumerable<T> Query<T>(string connectionString, string categoryName, string querySource, string queurySourceField, string sortType)
        {
            // The values go straight into the SQL text: ("dbo","Orders","City","ASC") gives
            // "SELECT DISTINCT City FROM dbo.Orders ORDER BY City ASC".
            var query = string.Format("SELECT DISTINCT {2} FROM {0}.{1} ORDER BY {2} {3}", categoryName, querySource, queurySourceField, sortType);
            return Query<T>(connectionString, query);
        }

        public virtual List<IDictionary<string, object>> Query(string connectionString, QueryTreeNode operand, FusionContextData context)
        {
            return QueryByReturnListIDictionary(connectionString, operand, context);
        }

        /// <summary>
        /// Builds the command of the tree, moves its drop-table commands out, runs it and gives
        /// each row as a name-to-value dictionary; the temporary tables are dropped afterwards.
        /// </summary>
        protected List<IDictionary<string, object>> QueryByReturnListIDictionary(string connectionString, QueryTreeNode operand, FusionContextData context)
        {
            // The generator gets this adaptor along with the context that collects the parameters.
            var query = QueryTreeCommandGenerator.GenerateQuery(connectionString, operand, context, this);
            var dropCommands = new List<string>();
            // The drop commands are moved out first, so the temporary tables still exist while the
            // query runs.
            query = StripOutDropTableCommand(query, dropCommands);
            try
            {
                // The filter values added to context.Parameters during generation are bound here;
                // Dapper's dynamic rows implement IDictionary<string, object>, so the cast holds.
                return Query<dynamic>(connectionString, query, context?.Parameters)
                    .Select(r => (IDictionary<string, object>)r).ToList();
            }
            finally
            {
                // This runs even when the query throws, so the temporary tables are dropped in
                // either case.
                DropTemporaryTables(connectionString, dropCommands);
            }
        }

        public virtual DatabaseQueryable CanQuery(QueryTreeNode operand, FusionContextData context, string connectionString)
        {
            // Only Operand nodes are checked for a query source; other nodes go straight to the
            // version check.
            if (operand is Operand node && !CanQueryOperandNode(node))
            {
                return DatabaseQueryable.None;
            }

            // Reading the version opens its own connection.
            var version = GetDatabaseVersion(connectionString);
            // Full needs every minimum in the list to be met; the base list holds only
            // DatabaseVersionKey at 0.0, so any version, even the 0.0 fallback, gives Full.
            if (SupportedOperations.Values.All(v => version >= v))
            {
                return DatabaseQueryable.Full;
            }
            // When Full fails, Partial needs every partial minimum; otherwise the result is None.
            return PartialSupportedOperations.Values.All(v => version >= v) ? DatabaseQueryable.Partial : DatabaseQueryable.None;
        }

        public virtual bool CanQueryOperandNode(Operand operand)
        {
            return operand != null && operand.QuerySource != null;
        }

        public virtual int Execute(string connectionString, string command, List<object> objectParams = null)
        {
            command = NormalizeQuery(command);
            using (var conn = OpenConnection(connectionString))
            {
                // Given a list, Dapper runs the command once per element and returns the total of
                // affected rows.
                return objectParams == null ? conn.Execute(command) : conn.Execute(command, objectParams);
            }
        }

        public virtual DBSource LoadDatabaseSchema(string connectionString) => SchemaLoader.LoadSchema(connectionString);

        public virtual List<QuerySourceField> LoadFields(string connectionString, string type, string categoryName, string querySourceName, bool rollbackSP, List<QuerySourceParameter> parameters = null, bool ignoreError = true, int commandTimeout = 500, ILog log = null)
        {
            return SchemaLoader.LoadFields(connectionString, type, categoryName, querySourceName, rollbackSP, parameters, ignoreError, commandTimeout, log);
        }

        public virtual List<QuerySourceParameter> GetQuerySourceParameters(string connectionString) => SchemaLoader.GetQuerySourceParameters(connectionString);

        public virtual List<QuerySourceParameter> GetQuerySourceParameters(List<QuerySourceParameter> parameters, string type, string categoryName, string querySourceName, QuerySource remoteQuerySource)
        {
            // Matches only on the query source name, ignoring case.
            return parameters.Where(p => string.Equals(p.QuerySourceName, querySourceName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public virtual void LoadConnectionDetail(Connection connection, bool rollbackSP, string querySourceType = "", bool loadRelationship = false, ILog log = null, int commandTimeout = 500)
        {
            // A new loader over this schema loader is made on each call.
            new DataSourceLoader(SchemaLoader).LoadConnectionDetail(connection, rollbackSP, querySourceType, loadRelationship, log, commandTimeout);
        }

        public virtual object GetFirstValueInFilteredValue(string connectionString, string filteredValue)
        {
            // The filtered value is appended to the prefix, whose TOP 1 form is SQL Server syntax;
            // it gives the first value, or null when there are no rows.
            return Query<object>(connectionString, GetFirstValueInFilteredQuery + filteredValue).FirstOrDefault();
        }

        public virtual object GetExtendedProperties(string extendedProperty) => extendedProperty;

        public virtual List<QuerySourceType> GetSupportedDataSourceType() => new List<QuerySourceType>();

        public abstract List<DatabaseDataType> GetBaseDataTypes();

        public virtual IEnumerable<T> QueryMultiple<T>(string connectionString, string query, object param = null, int queryTimeout = 60, Action<SqlMapper.GridReader> action = null)
        {
            query = NormalizeQuery(query);
            using (var conn = OpenConnection(connectionString))
            using (var gridReader = conn.QueryMultiple(query, param, commandTimeout: queryTimeout))
            {
                // The first result set is read, buffered, before action gets the reader for the
                // later sets while the connection is still open.
                var result = gridReader.Read<T>(buffered: true);
                action?.Invoke(gridReader);
                return result;
            }
        }

        public virtual List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition)
        {
            return SchemaLoader.LoadCustomQuerySourceFields(connectionString, customQueryDefinition);
        }

        protected virtual string NormalizeQuery(string query) => query;

        /// <summary>Moves the drop-table commands of the query into dropCommand and gives the rest.</summary>
        protected virtual string StripOutDropTableCommand(string query, List<string> dropCommand) => query;

        protected virtual void DropTemporaryTables(string connectionString, List<string> dropCommands)
        {
            // Blank commands are skipped, and the rest run in order, each through Execute on its
            // own connection.
            foreach (var command in dropCommands.Where(c => !string.IsNullOrWhiteSpace(c)))
            {
                Execute(connectionString, command);
            }
        }

        /// <summary>Appends the total-count expression to the query's common table expressions.</summary>
        protected virtual string InsertCountTotalCommand(string query, FusionContextData context)
        {
            // The result is the query, a comma and a line break, then the count command; a query
            // "WITH a AS (...)" gains a trailing "total" expression.
            return $"{query},{Environment.NewLine}{CountTotalCommand(context)}";
        }

        protected virtual string CountTotalCommand(FusionContextData context)
        {
            // The context's common table expressions come first, and "total" counts the rows of
            // IZ_TABLE_RESULTS.
            return string.Format("{0}, total AS (SELECT COUNT(*) AS total FROM IZ_TABLE_RESULTS)", context.CommonTableExpressionsQuery);
        }

        protected virtual Version GetDatabaseVersion(string connectionString)
        {
            using (var conn = OpenConnection(connectionString))
            {
                Version version;
                // ServerVersion is read only from a DbConnection; other connections, or text such
                // as "8.0.32-log" that Version cannot parse, fall back to 0.0.
                return Version.TryParse(conn is System.Data.Common.DbConnection db ? db.ServerVersion : string.Empty, out version) ? version : new Version(0, 0);
            }
        }
    }
}
