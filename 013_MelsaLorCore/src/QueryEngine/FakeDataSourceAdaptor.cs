/*
 * Stands in as the IDataSourceAdaptor for a query-tree node that has no connection. The two
 * capability checks report that nothing can be queried there. Every member that would reach a
 * database, a connection string or a schema throws NotSupportedException, and the two type lists
 * come back empty. The class keeps no state besides LogManager, and one shared Instance is
 * available for all such nodes.
 */
using System;
using System.Collections.Generic;
using Dapper;
using MelsaLor.DataAdaptor;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;

namespace MelsaLor.Core.QueryEngine
{
    /// <summary>
    /// Adaptor of a node that has no connection: no database can query it, so it is worked on in
    /// memory; anything that would need a database is refused.
    /// </summary>
    internal class FakeDataSourceAdaptor : IDataSourceAdaptor
    {
        /// <summary>
        /// There is one shared instance. Because LogManager is settable, a value set on it is seen
        /// by every user of Instance.
        /// </summary>
        public static readonly FakeDataSourceAdaptor Instance = new FakeDataSourceAdaptor();

        public ILogManager LogManager { get; set; }

        /// <summary>
        /// Ignores the node, context and connection string and always reports
        /// DatabaseQueryable.None.
        /// </summary>
        public DatabaseQueryable CanQuery(QueryTreeNode operand, FusionContextData context, string connectionString) => DatabaseQueryable.None;

        /// <summary>
        /// Never accepts an operand node for querying, whatever the operand is.
        /// </summary>
        public bool CanQueryOperandNode(Operand operand) => false;

        /// <summary>
        /// Builds a new exception on each call, so each refusing member below throws its own
        /// instance with the same message.
        /// </summary>
        private static NotSupportedException NoConnection() => new NotSupportedException("The node has no connection.");

        /// <summary>
        /// Throws at once instead of returning a ConnectionStatus; no argument is looked at, so a
        /// null or empty connection string throws the same way.
        /// </summary>
        public ConnectionStatus TestConnection(Guid serverType, string connectionString) => throw NoConnection();
        public string GetDatabaseServer(string connectionString) => throw NoConnection();
        public string GetDatabaseName(string connectionString) => throw NoConnection();
        public string GetUserName(string connectionString) => throw NoConnection();
        public string GetConnectionStringWithServerAndDatabaseName(string connectionString) => throw NoConnection();
        /// <summary>
        /// Both Query overloads throw before any argument, parameter object or timeout is used, so
        /// no generic type T is ever materialized here.
        /// </summary>
        public IEnumerable<T> Query<T>(string connectionString, string query, dynamic param = null, int queryTimeout = 60) => throw NoConnection();
        public IEnumerable<T> Query<T>(string connectionString, string categoryName, string querySource, string queurySourceField, string sortType) => throw NoConnection();
        /// <summary>
        /// The tree-based Query throws as well, so a node with no connection yields no rows through
        /// this adaptor.
        /// </summary>
        public List<IDictionary<string, object>> Query(string connectionString, QueryTreeNode operand, FusionContextData context) => throw NoConnection();
        public int Execute(string connectionString, string command, List<dynamic> objectParams = null) => throw NoConnection();
        public DBSource LoadDatabaseSchema(string connectionString) => throw NoConnection();
        public List<QuerySourceField> LoadFields(string connectionString, string type, string categoryName, string querySourceName, bool rollbackSP, List<QuerySourceParameter> parameters = null, bool ignoreError = true, int commandTimeout = 500, ILog log = null) => throw NoConnection();
        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString) => throw NoConnection();
        public List<QuerySourceParameter> GetQuerySourceParameters(List<QuerySourceParameter> parameters, string type, string categoryName, string querySourceName, QuerySource remoteQuerySource) => throw NoConnection();
        public void LoadConnectionDetail(Connection connection, bool rollbackSP, string querySourceType = "", bool loadRelationship = false, ILog log = null, int commandTimeout = 500) => throw NoConnection();
        public object GetFirstValueInFilteredValue(string connectionString, string filteredValue) => throw NoConnection();
        public object GetExtendedProperties(string extendedProperty) => throw NoConnection();
        /// <summary>
        /// Unlike the data members, these two return a new empty list on each call rather than
        /// throwing, so a caller that lists supported source types or base data types just finds
        /// none.
        /// </summary>
        public List<QuerySourceType> GetSupportedDataSourceType() => new List<QuerySourceType>();
        public List<DatabaseDataType> GetBaseDataTypes() => new List<DatabaseDataType>();
        public IEnumerable<T> QueryMultiple<T>(string connectionString, string query, dynamic param = null, int queryTimeout = 60, Action<SqlMapper.GridReader> action = null) => throw NoConnection();
        public List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition) => throw NoConnection();
    }
}
