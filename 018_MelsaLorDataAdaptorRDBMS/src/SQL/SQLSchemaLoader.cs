/*
 * Reads the structure of a SQL Server database: its schemas with their tables, views, procedures
 * and functions, the columns of each source, procedure parameters and relationships. LoadSchema
 * opens one connection and reuses it for the schema list and the per-schema source lookups, while
 * the field, parameter and relationship loaders each open their own connection from the given
 * connection string. Procedure columns are found by running the procedure and reading its result
 * schema, optionally inside a transaction scope that is never completed. A static constructor
 * builds two shared settings once: the schema exclusion list used by LoadSchema and the characters
 * trimmed from procedure names.
 */
using Dapper;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.DataAdaptor.RDBMS.SQL.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.QueryNormalizer.SQL;
using MelsaLor.Utility.List;
using MelsaLor.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using MelsaLor.Resource;
using MelsaLor.Utility;

namespace MelsaLor.DataAdaptor.RDBMS.SQL
{
    /// <summary>
    /// Support schema load for MSSQL server
    /// </summary>
    [DBServerTypeSupporting("572BD576-8C92-4901-AB2A-B16E38144813", "MSSQL", "[MSSQL] SQLServer")]
    public class SQLSchemaLoader : ISchemaLoader
    {
        #region fields
        /// <summary>
        /// All shcema should be ignored, by default
        /// </summary>
        private static readonly string _excludeSchemas;

        /// <summary>
        /// All characters which need to trim
        /// </summary>
        private static readonly string _trimCharacters;
        #endregion

        #region constructors
        /// <summary>
        /// Runs once per AppDomain before any member is used, so both settings are fixed for the
        /// life of the process and later changes to the app settings are not seen.
        /// </summary>
        static SQLSchemaLoader()
        {
            _excludeSchemas = @"('sys','INFORMATION_SCHEMA')";
            _trimCharacters = string.Empty;

            // Get  tables to be excluded from appSettings key
            var tablesToExclude = WebConfigUtil.GetAppSettingEntry(MelsaLor.Framework.Constants.ExcludeSchemaSettingKey.MSSQLExcludeSchemas);
            // Splits the setting on commas and drops empty entries; entries are not trimmed, so
            // "a, b" yields "a" and " b". Single quotes are doubled so each name stays one SQL
            // string literal inside the list.
            var appSettingSchemas = (from tableValue in tablesToExclude.Split(new[] { ',' })
                                     where !string.IsNullOrEmpty(tableValue)
                                     select tableValue.Replace("'", "''"))
                                .ToList();
            // With no extra names the list stays at the two defaults.
            if (appSettingSchemas.Any())
            {
                // The Substring call below strips the outer parentheses of the default list so the
                // extra names can be joined into the same parenthesised list.
                var additionalSchemas = appSettingSchemas.ToStringBySeperator(',', "'");
                // This builds the NOT IN list used by GetSchemas, for example
                // ('sys','INFORMATION_SCHEMA','a','b''c').
                // The defaults always stay in the list.
                _excludeSchemas = string.Format(@"({0},{1})", _excludeSchemas.Substring(1, _excludeSchemas.Length - 2), additionalSchemas);
            }

            // Replaces the empty default set above, so the trim set is exactly whatever the
            // setting returns.
            _trimCharacters = WebConfigUtil.GetAppSettingEntry(MelsaLor.Framework.Constants.TrimCharactersSettingKey.MSSQLTrimCharacters);
        }
        #endregion
        #region constants
        /// <summary>
        /// Table query source category type
        /// </summary>
        private const string BASE_TABLE_TYPE = "BASE TABLE";

        /// <summary>
        /// View query source category type
        /// </summary>
        private const string VIEW_TYPE = "VIEW";

        /// <summary>
        /// Stored procedure query source category type
        /// </summary>
        private const string PROCEDURE_TYPE = "PROCEDURE";

        /// <summary>
        /// Function query source category type
        /// </summary>
        private const string FUNCTION_TYPE = "FUNCTION";
        #endregion

        #region methods
        /// <summary>
        /// Load db structure from connection
        /// </summary>
        /// <param name="connectionString">DB connection string</param>
        public DBSource LoadSchema(string connectionString)
        {
            // One connection serves the schema query and all four lookups per schema; it is closed
            // when the using block ends.
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // Only the schema name is kept from each row, and schemas in the exclusion list
                // are left out entirely.
                var schemas = GetSchemas(conn, _excludeSchemas);
                foreach (var schema in schemas)
                {
                    // Each schema's list is rebuilt from scratch, so sources from the four lookups
                    // are gathered in table, view, procedure, function order before sorting.
                    schema.QuerySources = new List<QuerySource>();
                    schema.QuerySources.AddRange(GetTables(conn, schema.Name, BASE_TABLE_TYPE, // Table
                        StringLookup.bx(275)));
                    schema.QuerySources.AddRange(GetTables(conn, schema.Name, VIEW_TYPE, // View
                        StringLookup.bx(305)));
                    schema.QuerySources.AddRange(GetProcedures(conn, schema.Name, PROCEDURE_TYPE, // Procedure
                        StringLookup.bx(347)));
                    schema.QuerySources.AddRange(GetProcedures(conn, schema.Name, FUNCTION_TYPE, // Function
                        StringLookup.bx(383)));
                    // Sorting merges all four kinds into one name order; a table and a procedure
                    // with the same name both stay, told apart only by Type.
                    schema.QuerySources = schema.QuerySources.OrderBy(qs => qs.Name).ToList();
                }

                // Each schema becomes one top-level category of the returned source; an empty
                // schema still appears with an empty list.
                return new DBSource
                {
                    QuerySources = schemas.ToList()
                };
            }
        }

        /// <summary>
        /// Get schema
        /// </summary>
        protected IList<QuerySourceCategory> GetSchemas(SqlConnection conn, string excludeSchemas)
        {
            // The exclusion list is inserted as literal SQL text, so it must already be a
            // parenthesised, quoted list like the one built in the static constructor.
            var query = string.Format(@"SELECT DISTINCT 
                                CONVERT(VARCHAR, s.name) AS SCHEMA_NAME, 
                                CONVERT(VARCHAR, s.principal_id) AS SCHEMA_OWNER FROM sys.schemas AS s 
                            WHERE s.name NOT IN {0}", excludeSchemas);
            // Dapper returns dynamic rows, so the SCHEMA_NAME alias in the query must match the
            // property read here.
            return conn.Query(query, commandType: CommandType.Text)
                       .Select(r => new QuerySourceCategory
                       {
                           Name = r.SCHEMA_NAME
                       })
                       .ToList();
        }

        /// <summary>
        /// Gets all the query source of given schema
        /// </summary>
        protected IList<QuerySource> GetTables(SqlConnection conn, string schemaName, string type, string sqlType)
        {
            var sources = new List<QuerySource>();
            // The restrictions limit the ADO.NET "Tables" metadata collection to one schema and
            // one table type, so views and base tables come from separate calls.
            var restrictions = new SchemaRestrictionsBuilder(false)
                .TableSchema(schemaName)
                .TableType(sqlType)
                .Build();
            var schema = conn.GetSchema("Tables", restrictions);
            foreach (DataRow row in schema.Rows.OfType<DataRow>())
            {
                // string.Concat turns a null cell into an empty string rather than throwing; Type
                // carries the internal category name, not the SQL Server type string.
                sources.Add(new QuerySource
                {
                    Name = string.Concat(row["TABLE_NAME"]),
                    Type = type
                });
            }

            return sources;
        }
        
        /// <summary>
        /// Gets all the stored procedured/functions of given schema
        /// </summary>
        protected IList<QuerySource> GetProcedures(SqlConnection conn, string schemaName, string type, string sqlType)
        {
            var sources = new List<QuerySource>();
            // Same pattern as GetTables but against the "Procedures" collection, so procedures and
            // functions of one schema are fetched in separate calls.
            var restrictions = new SchemaRestrictionsBuilder()
                .TableSchema(schemaName)
                .TableType(sqlType)
                .Build();
            var schema = conn.GetSchema("Procedures", restrictions);
            foreach (DataRow row in schema.Rows.OfType<DataRow>())
            {
                sources.Add(new QuerySource
                {
                    Name = string.Concat(row["PROCEDURE_NAME"]),
                    Type = type
                });
            }

            return sources;
        }
        #endregion

        /// <summary>
        /// Get query source fields
        /// </summary>
        public List<QuerySourceField> LoadFields(string connectionString, string type, string categoryName,
           string querySourceName, bool rollbackSP, List<QuerySourceParameter> parameters = null,
           bool ignoreError = true, int commandTimeout = 500, ILog log = null)
        {
            var result = new List<QuerySourceField>();

            // Tables and views share one column query; procedures are executed to discover their
            // columns. FUNCTION, or any other type, matches neither branch and yields an empty
            // list.
            if (type.EqualsIgnoreCase(BASE_TABLE_TYPE) || type.EqualsIgnoreCase(VIEW_TYPE))
            {
                result = LoadFieldsFromTable(connectionString, categoryName, querySourceName);
            }
            else if (type.EqualsIgnoreCase(PROCEDURE_TYPE))
            {
                result = QuerySourceProcedure(type, connectionString, categoryName, querySourceName,
                    rollbackSP, parameters, ignoreError, log, commandTimeout);
            }
            
            return result;
        }

        /// <summary>
        /// Gets all fields of give query source name
        /// </summary>
        private List<QuerySourceField> LoadFieldsFromTable(string connectionString, string categoryName = "", string querySourceName = "")
        {
            var _SQLSupportDataType = new SQLSupportDataType();
            using (var conn = new SqlConnection(connectionString))
            {
                var query = StringLookup.bx(748);
                // The extra filter is applied only when both names are non-blank; otherwise
                // columns of every table and view are returned, which LoadQuerySourceFields relies
                // on.
                if (!string.IsNullOrWhiteSpace(categoryName) && !string.IsNullOrWhiteSpace(querySourceName))
                {
                    query = ExceptionFormatter.fz(query, StringLookup.bx(1322));
                }
                // Dapper opens and closes the connection itself here, since it is passed in
                // closed.
                var queryResult = conn.Query(query, new { CategoryName = categoryName, QuerySource = querySourceName }, commandType: CommandType.Text);
                // Columns whose TelteraDataType equals the IgnoreField marker are dropped, so
                // unsupported types never reach callers; ORDINAL_POSITION must come back as an int
                // or the cast throws.
                var result = queryResult
                    .Where(s => (System.String)s.TelteraDataType != _SQLSupportDataType.IgnoreField)
                    .Select(s => new QuerySourceField
                    {
                        Name = (System.String)s.ColumnName,
                        CategoryName = (System.String)s.SCHEMA_NAME ?? "",
                        QuerySourceName = (System.String)s.TABLE_NAME ?? "",
                        DataType = (System.String)s.DataType,
                        TelteraDataType = (System.String)s.TelteraDataType,
                        AllowDistinct = _SQLSupportDataType.AllowDistinctAggregateFunction(s.DataType),
                        Position = (System.Int32)s.ORDINAL_POSITION
                    });
                return result.ToList();
            }
        }

        /// <summary>
        /// The columns a custom query (a SELECT written by the user) returns, read from the
        /// result's schema without reading rows.
        /// </summary>
        public List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition)
        {
            var result = new List<QuerySourceField>();
            var supportDataType = new SQLSupportDataType();
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // The text runs exactly as supplied, with no parameters or wrapping.
                var cmd = new SqlCommand(customQueryDefinition, conn);
                // SchemaOnly returns column metadata without producing rows.
                using (var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        // The type name is lower-cased before mapping, so the support-type lookups
                        // see "int" rather than "INT".
                        var dataType = reader.GetDataTypeName(i).ToLowerInvariant();
                        // Positions are 1-based here, matching ORDINAL_POSITION from the table
                        // loader.
                        result.Add(new QuerySourceField
                        {
                            Name = reader.GetName(i),
                            DataType = dataType,
                            TelteraDataType = supportDataType.GetTelteraDataType(dataType),
                            AllowDistinct = supportDataType.AllowDistinctAggregateFunction(dataType),
                            ExtendedProperties = "",
                            Position = i + 1
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get parameters for specified query source procedure
        /// </summary>
        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString)
        {
            // Empty strings skip the filter, returning parameters for every procedure and function
            // in the database.
            return GetQuerySourceParameters(connectionString, string.Empty, string.Empty);
        }

        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString, string specificSchema, string specificName)
        {
            var _SQLSupportDataType = new SQLSupportDataType();
            using (var conn = new SqlConnection(connectionString))
            {
                var query = StringLookup.bx(1447);
                // Both values must be non-empty for the filter to be added; a whitespace-only name
                // passes this check, unlike the blank check in LoadFieldsFromTable.
                if (!string.IsNullOrEmpty(specificSchema) && !string.IsNullOrEmpty(specificName))
                {
                    query = ExceptionFormatter.fz(query, StringLookup.bx(2203));
                }
                var queryResult = conn.Query(query, new { SpecificSchema = specificSchema, SpecificName = specificName }, commandType: CommandType.Text);
                // Mode IN sets InputMode and OUT sets Result; INOUT matches neither, so both flags
                // stay false. Value starts as DBNull so the parameter can be bound before a caller
                // assigns one.
                var result = queryResult.Select(s => new QuerySourceParameter
                {
                    Name = (System.String)s.ParameterName,
                    QuerySourceName = (System.String)s.SpecificName,
                    Category = (System.String)s.SpecificSchema,
                    DataType = (System.String)s.DataType,
                    TelteraDataType = (System.String)s.TelteraDataType,
                    InputMode = ((System.String)s.ParameterMode).Equals(@"IN", StringComparison.OrdinalIgnoreCase),
                    Result = ((System.String)s.ParameterMode).Equals(@"OUT", StringComparison.OrdinalIgnoreCase),
                    Position = (System.Int32)s.ORDINAL_POSITION,
                    Value = DBNull.Value,
                    AllowDistinct = _SQLSupportDataType.AllowDistinctAggregateFunction(s.DataType)
                });
                return result.ToList();
            }
        }


        /// <summary>
        /// Loads all relationships between query source fields of database
        /// </summary>
        /// <param name="connectionString">DB connection string</param>
        /// <param name="schemas">List of selected schemas</param>
        /// <returns>Returns all found relationships in database</returns>
        public List<Relationship> LoadRelationships(string connectionString, List<string> schemas = null)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                // Dapper opens the closed connection for the query; the four aliases below must
                // match the column names the query returns.
                var query = StringLookup.bx(2355);
                return conn.Query(query, commandType: CommandType.Text)
                    .Select(r => new Relationship
                    {
                        JoinQuerySourceName = r.JoinQuerySourceName,
                        JoinFieldName = r.JoinFieldName,
                        ForeignQuerySourceName = r.ForeignQuerySourceName,
                        ForeignFieldName = r.ForeignFieldName
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Loads all fields in a given connection, which will be used for creating default relationship.
        /// We will focusing on finding only tables and views
        /// </summary>
        /// <param name="connectionString">DB connection string</param>
        /// <returns>Returns all found query source fields of tables or views in database</returns>
        public List<QuerySourceField> LoadQuerySourceFields(string connectionString)
        {
            // Blank names disable the filter in LoadFieldsFromTable, so every column of every
            // table and view is returned.
            return LoadFieldsFromTable(connectionString, "", "");
        }

        #region Stored Procedure

        /// <summary>
        /// Get fields of store procedure
        /// </summary>
        private List<QuerySourceField> QuerySourceProcedure(string type, string connectionString, string categoryName,
          string querySourceName, bool rollbackSP, List<QuerySourceParameter> parameters = null,
          bool ignoreError = true, ILog log = null, int commandTimeout = 500)
        {
            // When the caller gives no parameters they are read from the database for this
            // procedure, each with a DBNull value.
            if (parameters == null)
            {
                parameters = GetQuerySourceParameters(connectionString, categoryName, querySourceName);
            }

            //sort parameters
            parameters = parameters.OrderBy(p => p.Position).ToList();

            // The procedure really runs to yield its result schema, so any writes it makes happen.
            // With rollbackSP the call runs inside a new TransactionScope that is disposed without
            // Complete, so work enlisted in it is rolled back.
            if (rollbackSP)
            {
                using (new TransactionScope(TransactionScopeOption.RequiresNew))
                {
                    return ExecuteStoreProcedure(connectionString, categoryName, querySourceName, parameters, ignoreError, log, commandTimeout);
                }
            }
            else
            {
                return ExecuteStoreProcedure(connectionString, categoryName, querySourceName, parameters, ignoreError, log, commandTimeout);
            }
        }

        /// <summary>
        /// Used for SQLServer
        /// </summary>
        private List<QuerySourceField> ExecuteStoreProcedure(string connectionString, string categoryName,
            string querySourceName, List<QuerySourceParameter> parameters = null,
            bool ignoreError = true, ILog log = null,
            int commandTimeout = 500)
        {
            var queryResult = new List<QuerySourceField>();
            var _SQLSupportDataType = new SQLSupportDataType();
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // The command text has the form EXEC schema.name; each part passes through
                // GetSqlValue(false) and then loses the characters from the trim setting.
                var query = string.Format("EXEC {0}.{1}", categoryName.GetSqlValue(false).TrimCharacters(_trimCharacters), querySourceName.GetSqlValue(false).TrimCharacters(_trimCharacters));
                if (parameters != null && parameters.Any())
                {
                    // Each parameter is bound by name to itself; for names "Id" and "@From" under
                    // schema dbo and procedure GetX the text becomes "EXEC dbo.GetX @Id = @Id,
                    // @From = @From".
                    query += " " + string.Join(", ", parameters
                        .Select(p => p.Name.StartsWith("@") ? p.Name : "@" + p.Name)
                        .Select(n => n + " = " + n));
                }
                var cmd = new SqlCommand(query, conn)
                {
                    CommandType = CommandType.Text,
                    CommandTimeout = commandTimeout
                };
                if (parameters != null)
                {
                    foreach (var parameter in parameters)
                    {
                        // Values are added in Position order with their stored names, so a
                        // parameter left at DBNull is sent as SQL NULL.
                        var param = cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
                    }
                }

                // The try covers only execution and schema reading; a failure in conn.Open above
                // propagates even when ignoreError is true.
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Only the first result set's schema is read; later result sets are
                        // ignored.
                        var schemaTable = reader.GetSchemaTable();

                        if (schemaTable != null)
                        {
                            // Position is the 0-based row index taken before filtering, so dropped
                            // rows leave gaps, unlike the 1-based positions elsewhere.
                            // AllowDistinct comes from the IsKey column, and TelteraDataType holds
                            // the numeric provider type as text.
                            queryResult.AddRange(schemaTable.Rows.OfType<DataRow>()
                            .Select((row, position) => new QuerySourceField
                            {
                                Name = row["ColumnName"].ToString(),
                                CategoryName = row["BaseSchemaName"] as string ?? "",
                                QuerySourceName = row["BaseTableName"] as string ?? "",
                                DataType = row["DataTypeName"].ToString(),
                                TelteraDataType = row["ProviderType"].ToString(),
                                AllowDistinct = row["IsKey"].ReturnValueOrDefault(false),
                                Position = position
                            }).Where(s => !string.IsNullOrEmpty(s.TelteraDataType)));
                        }

                        reader.Close();
                        return queryResult;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged at debug level only when a logger is supplied.
                    if (log != null)
                    {
                        log.Debug(ex);
                    }

                    // With ignoreError the caller receives whatever fields were gathered before
                    // the failure, usually none; otherwise the original exception is rethrown with
                    // its stack intact.
                    if (ignoreError)
                    {
                        return queryResult;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }


        #endregion
    }
}
