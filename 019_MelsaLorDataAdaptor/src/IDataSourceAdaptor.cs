/*
 * Defines the contract that a data source adaptor implements. It covers testing a connection,
 * reading the server, database and user from a connection string, and running queries given as SQL
 * text, as category and query-source names, or as a QueryTreeNode with context. It also covers
 * executing commands and loading schema, fields, parameters and connection details. Several
 * members use Dapper types, so implementers depend on that library.
 */
using System;
using System.Collections.Generic;
using Dapper;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logging;

namespace MelsaLor.DataAdaptor
{
    public interface IDataSourceAdaptor
    {
        /// <summary>
        /// The setter lets the log manager be replaced on an existing adaptor instance.
        /// </summary>
        ILogManager LogManager { get; set; }
        ConnectionStatus TestConnection(Guid serverType, string connectionString);

        string GetDatabaseServer(string connectionString);

        string GetDatabaseName(string connectionString);

        string GetUserName(string connectionString);

        string GetConnectionStringWithServerAndDatabaseName(string connectionString);

        /// <summary>
        /// Callers that omit queryTimeout get 60, and param is dynamic, so any parameter object
        /// compiles.
        /// </summary>
        IEnumerable<T> Query<T>(string connectionString, string query, dynamic param = null, int queryTimeout = 60);
        IEnumerable<T> Query<T>(string connectionString, string categoryName, string querySource, string queurySourceField, string sortType);
        /// <summary>
        /// The result is untyped: a list of string-keyed dictionaries rather than T.
        /// </summary>
        List<IDictionary<string, object>> Query(string connectionString, QueryTreeNode operand, FusionContextData context);

        /// <summary>
        /// Takes the same operand and context as the tree-based Query, with the connection string
        /// last instead of first.
        /// </summary>
        DatabaseQueryable CanQuery(QueryTreeNode operand, FusionContextData context, string connectionString);

        int Execute(string connectionString, string command, List<dynamic> objectParams = null);

        DBSource LoadDatabaseSchema(string connectionString);

        /// <summary>
        /// The defaults differ from the query methods: commandTimeout is 500 and ignoreError is
        /// true.
        /// </summary>
        List<QuerySourceField> LoadFields(string connectionString, string type, string categoryName, string querySourceName, bool rollbackSP, List<QuerySourceParameter> parameters = null, bool ignoreError = true, int commandTimeout = 500, ILog log = null);

        List<QuerySourceParameter> GetQuerySourceParameters(string connectionString);

        List<QuerySourceParameter> GetQuerySourceParameters(List<QuerySourceParameter> parameters, string type, string categoryName, string querySourceName, QuerySource remoteQuerySource);

        void LoadConnectionDetail(Connection connection, bool rollbackSP, string querySourceType = "", bool loadRelationship = false, ILog log = null, int commandTimeout = 500);

        object GetFirstValueInFilteredValue(string connectionString, string filteredValue);
        object GetExtendedProperties(string extendedProperty);
        List<QuerySourceType> GetSupportedDataSourceType();

        List<DatabaseDataType> GetBaseDataTypes();

        /// <summary>
        /// The optional action receives Dapper's GridReader, which reads the further result sets of
        /// the same query.
        /// </summary>
        IEnumerable<T> QueryMultiple<T>(string connectionString, string query, dynamic param = null, int queryTimeout = 60, Action<SqlMapper.GridReader> action = null);
        List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition);

        /// <summary>
        /// Works on an Operand alone, with no context or connection string.
        /// </summary>
        bool CanQueryOperandNode(Operand operand);
    }
}
