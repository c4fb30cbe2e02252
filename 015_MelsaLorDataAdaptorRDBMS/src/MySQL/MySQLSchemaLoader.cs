/*
 * Reads MySQL metadata into the framework's query-source model. LoadSchema lists the tables,
 * views, procedures and functions of the database named in the connection string, and the other
 * public members return columns, routine parameters, foreign-key relationships or the column shape
 * of a query. Table and view columns come from the connector's GetSchema collections, and routine
 * parameters come from SHOW statements run through Dapper. Procedure result columns come from
 * calling the procedure inside a transaction scope and reading the reader's schema table. Each
 * public entry point opens and disposes its own connection, and the only shared state is the
 * static TrimCharacters setting read once at type initialization.
 */
using Dapper;
using MelsaLor.DataAdaptor.RDBMS.MySQL.Constants;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.MySQL;
using MelsaLor.RDBMS.Model;
using MelsaLor.Utility;
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Transactions;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL
{
    [DBServerTypeSupporting("3D4916D1-5A41-4B94-874F-5BEDACB89656", "MYSQL", "[MYSQL] MySQL")]
    public class MySQLSchemaLoader : ISchemaLoader
    {
        /// <summary>
        /// Get the trim characters
        /// </summary>
        private static readonly string TrimCharacters;

        /// <summary>
        /// Passed as the table-type restriction in GetTables, so the Tables collection leaves views
        /// to GetViews.
        /// </summary>
        private const string BaseTableType = "BASE TABLE";
        private const string ProcedureType = "PROCEDURE";
        private const string FunctionType = "FUNCTION";

        /// <summary>
        /// Trim characters
        /// </summary>
        static MySQLSchemaLoader()
        {
            TrimCharacters = string.Empty;
            // Read once, when the type is first used. The value is later stripped from the schema
            // and routine names before they are joined into the CALL statement in
            // GetListFieldForStoreProcedure.
            TrimCharacters = WebConfigUtil.GetAppSettingEntry(TrimCharactersSettingKey.MYSQLTrimCharacters);
        }

        #region ISchemaLoader Members

        /// <summary>
        /// Load schema
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <returns></returns>
        public DBSource LoadSchema(string connectionString)
        {
            // GetSchema needs an open connection, so it is opened first. This one connection
            // serves all four collection reads below and is disposed at the end of the using
            // block.
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();

                var mysqlConnection = new MySQLConnection();
                // The category name is the database named in the connection string, so every query
                // source in the result belongs to that one database.
                var schemaName = mysqlConnection.GetDatabaseName(connectionString);

                var categories = new QuerySourceCategory
                {
                    Name = schemaName,
                    QuerySources = new List<QuerySource>()
                };
                categories.QuerySources.AddRange(GetTables(conn, schemaName));
                categories.QuerySources.AddRange(GetViews(conn, schemaName));
                // Procedures and functions are read by the same method. The first string becomes
                // QuerySource.Type, which LoadFields later matches, and the second is the routine
                // type restriction.
                categories.QuerySources.AddRange(GetProcedures(conn, schemaName, "Stored procedure", "PROCEDURE"));
                categories.QuerySources.AddRange(GetProcedures(conn, schemaName, "Function", "FUNCTION"));
                // The four lists are merged and sorted by name with the default string comparer. A
                // table and a procedure with the same name end up side by side, and only Type
                // tells them apart.
                categories.QuerySources = categories.QuerySources.OrderBy(x => x.Name).ToList();

                // The result holds exactly one category even when the database has no objects; in
                // that case the category's list is empty.
                return new DBSource
                {
                    QuerySources = new List<QuerySourceCategory>()
                    {
                        categories
                    }
                };
            }
        }

        /// <summary>
        /// Get table(s)
        /// </summary>
        /// <param name="conn">MySql connection</param>
        /// <param name="schemaName">Schema/database name</param>
        /// <returns></returns>
        protected IList<QuerySource> GetTables(MySqlConnection conn, string schemaName)
        {
            // Both the schema and the BASE TABLE type restrict the Tables collection.
            var restrictions = new SchemaRestrictionsBuilder()
                .TableSchema(schemaName)
                .TableType(BaseTableType)
                .Build();

            var resultStructure = conn.GetSchema("Tables", restrictions);
            return ConvertListQuerySource(resultStructure, "Table");
        }

        /// <summary>
        /// Get view(s)
        /// </summary>
        /// <param name="conn">MySql connection</param>
        /// <param name="schemaName">Schema/database name</param>
        /// <returns></returns>
        protected IList<QuerySource> GetViews(MySqlConnection conn, string schemaName)
        {
            var restrictions = new SchemaRestrictionsBuilder()
                .TableSchema(schemaName)
                .Build();

            var resultStructure = conn.GetSchema("Views", restrictions);
            return ConvertListQuerySource(resultStructure, "View");
        }

        /// <summary>
        /// Convert list of query source
        /// </summary>
        /// <param name="resultStructure">Result structure</param>
        /// <param name="type">Query source type</param>
        /// <returns></returns>
        private static IList<QuerySource> ConvertListQuerySource(DataTable resultStructure, string type)
        {
            var queryStructure = new List<QuerySource>();
            // Only TABLE_NAME is read from each row, and the given type label is copied onto every
            // entry. An empty DataTable yields an empty list.
            foreach (var row in resultStructure.Rows.OfType<DataRow>())
            {
                var qs = new QuerySource
                {
                    Name = row["TABLE_NAME"].ToString(),
                    Type = type
                };
                queryStructure.Add(qs);
            }
            return queryStructure;
        }

        /// <summary>
        /// Get procedure(s)
        /// </summary>
        /// <param name="conn">MySql connection</param>
        /// <param name="schemaName">Schema/database name</param>
        /// <param name="type">Query source type</param>
        /// <param name="sqlType">SQL type</param>
        /// <returns></returns>
        protected IList<QuerySource> GetProcedures(MySqlConnection conn, string schemaName, string type, string sqlType)
        {
            var result = new List<QuerySource>();

            // Unlike GetTables and GetViews, the schema name is lowercased here. The routine type
            // (PROCEDURE or FUNCTION) is carried in the builder's table-type slot.
            var restrictions = new SchemaRestrictionsBuilder()
                .TableSchema(schemaName.ToLower())
                .TableType(sqlType)
                .Build();

            var resultStructure = conn.GetSchema("Procedures", restrictions);
            foreach (var row in resultStructure.Rows.OfType<DataRow>())
            {
                result.Add(new QuerySource
                {
                    // MySql.Data 8 reads the routines from information_schema.ROUTINES (ROUTINE_NAME).
                    Name = row["ROUTINE_NAME"].ToString(),
                    Type = type
                });
            }
            return result;
        }

        /// <summary>
        /// Load fields
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="type">Query source type</param>
        /// <param name="rollbackSP">Rollback the stored procedure if true</param>
        /// <param name="parameters">List of parameter</param>
        /// <param name="ignoreError">Ignore error if true</param>
        /// <param name="commandTimeout">Command timeout</param>
        /// <param name="log">Log</param>
        /// <returns></returns>
        public List<QuerySourceField> LoadFields(string connectionString,
                                                 string type,
                                                 string categoryName,
                                                 string querySourceName,
                                                 bool rollbackSP,
                                                 List<QuerySourceParameter> parameters = null,
                                                 bool ignoreError = true,
                                                 int commandTimeout = 500,
                                                 ILog log = null)
        {
            var list = new List<QuerySourceField>();
            // The type must match a label that LoadSchema assigns. Any other value, including
            // Function, falls through and returns the empty list created above.
            if (type.EqualsIgnoreCase("Table") || type.EqualsIgnoreCase("View"))
            {
                // categoryName is used as the schema and querySourceName as the table, so the
                // Columns collection is limited to one table or view.
                list = GetListBySchemaAndTable(connectionString, categoryName, querySourceName);
            }
            else if (type.EqualsIgnoreCase("Stored procedure"))
            {
                list = GetListFieldForStoreProcedure(connectionString, categoryName, querySourceName, parameters,
                                                     ignoreError, commandTimeout, log);
            }
            return list;
        }

        /// <summary>
        /// Get list by schema and table
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="schemaName">Schema/database name</param>
        /// <param name="tableName">Table name</param>
        /// <returns></returns>
        private List<QuerySourceField> GetListBySchemaAndTable(string connectionString, string schemaName = null, string tableName = null)
        {
            var result = new List<QuerySourceField>();
            var supportDataType = new MySQLSupportDataType();
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();

                SchemaRestrictionsBuilder schemaRestrictionsBuilder = new SchemaRestrictionsBuilder();
                // Each restriction is added only when its value is non-empty. With a null schema
                // and table, the Columns collection is read with no filter at all.
                if (!string.IsNullOrEmpty(schemaName))
                {
                    schemaRestrictionsBuilder = schemaRestrictionsBuilder.TableSchema(schemaName);
                }
                if (!string.IsNullOrEmpty(tableName))
                {
                    schemaRestrictionsBuilder = schemaRestrictionsBuilder.Table(tableName);
                }
                var restrictions = schemaRestrictionsBuilder.Build();

                var dataTableColumnSchema = conn.GetSchema("Columns", restrictions);

                foreach (var row in dataTableColumnSchema.Rows.OfType<DataRow>())
                {
                    // string.Format turns a DBNull DATA_TYPE into an empty string instead of
                    // throwing, and an empty type then finds no mapping.
                    var dataType = string.Format("{0}", row["DATA_TYPE"]);
                    var telteraDataType = supportDataType.GetTelteraDataType(dataType);
                    // Columns whose type has no Teltera mapping are skipped entirely.
                    if (!string.IsNullOrEmpty(telteraDataType))
                    {
                        // Any non-empty COLUMN_KEY value produces JSON with PrimaryKey set, while
                        // an empty one leaves ExtendedProperties as an empty string. Position
                        // keeps the server's ORDINAL_POSITION, which starts at 1. The table and
                        // schema are stored on each field because an unfiltered read mixes many
                        // tables.
                        result.Add(new QuerySourceField
                        {
                            Name = row["COLUMN_NAME"].ToString(),
                            DataType = dataType,
                            TelteraDataType = telteraDataType,
                            AllowDistinct = supportDataType.GetAllowDistinct(dataType),
                            ExtendedProperties = string.IsNullOrEmpty(string.Format("{0}", row["COLUMN_KEY"])) ? "" :
                                                 new FieldExtendedProperty
                                                 {
                                                     PrimaryKey = true
                                                 }.ToJson(),
                            Position = Convert.ToInt32(row["ORDINAL_POSITION"]),
                            QuerySourceName = row["TABLE_NAME"].ToString(),
                            CategoryName = row["TABLE_SCHEMA"].ToString()
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get query source parameters
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <returns></returns>
        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString)
        {
            // Empty strings keep the LIKE filter out of the overload, so every routine parameter
            // the server reports is returned.
            return GetQuerySourceParameters(connectionString, string.Empty, string.Empty);
        }

        /// <summary>
        /// Run a sql query for getting a query source parameters with
        /// a specific schema (sometimes schema as database) and
        /// an optional query source (table/view/store/function) name
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="specificSchema">A specific schema</param>
        /// <param name="specificName">An optional query source (table/view/store/function) name</param>
        /// <returns>List of query source's parameters</returns>
        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString, string specificSchema, string specificName)
        {
            try
            {
                var supportDataType = new MySQLSupportDataType();
                var sb = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(connectionString);
                // The cache setting is applied to a copy of the connection string. The fallback
                // below still receives the caller's original string.
                sb.DefaultTableCacheAge = 60000;

                using (var conn = new MySqlConnection(sb.ConnectionString))
                {
                    var sqlQuery = "SHOW PROCEDURE PARAMETERS";
                    // The LIKE clause is added only when both the schema and the name are
                    // non-empty. With only one of them set, the statement stays unfiltered.
                    if (!string.IsNullOrEmpty(specificSchema))
                    {
                        if (!string.IsNullOrEmpty(specificName))
                        {
                            sqlQuery = $"{sqlQuery} LIKE @name";
                        }
                    }
                    var parameters = new { schema = specificSchema, name = specificName };
                    // Dapper opens the closed connection for the query and maps each row
                    // dynamically. InputMode is true only for mode IN, so OUT and INOUT parameters
                    // both get false. Result is true only for a FUNCTION row with an empty mode,
                    // which marks the return-value row. Value starts as DBNull, so an unfilled
                    // parameter is bound as SQL NULL.
                    var result = conn.Query(sqlQuery, parameters)
                                     .Select(r => new QuerySourceParameter
                                     {
                                         Name = "@" + r.PARAMETER_NAME,
                                         QuerySourceName = r.SPECIFIC_NAME,
                                         Category = r.SPECIFIC_SCHEMA,
                                         DataType = r.DATA_TYPE,
                                         TelteraDataType = supportDataType.GetTelteraDataType(r.DATA_TYPE),
                                         InputMode = (r.PARAMETER_MODE + "")
                                                           .Equals("IN", StringComparison.OrdinalIgnoreCase),
                                         Result = r.ROUTINE_TYPE.Equals("FUNCTION", StringComparison.OrdinalIgnoreCase) &&
                                                  string.IsNullOrEmpty(r.PARAMETER_MODE + ""),
                                         Position = r.ORDINAL_POSITION,
                                         Value = DBNull.Value,
                                         AllowDistinct = supportDataType.GetAllowDistinct(r.DATA_TYPE)
                                     }).ToList();
                    return result;
                }
            }
            catch (MySqlException ex)
            {
                //There may be no "SHOW PROCEDURE PARAMETERS" in old MySql
                if (ex.Number == 1064)
                {
                    // 1064 is the server's parse error code. Only that code switches to the
                    // definition-reading path; every other error is rethrown unchanged.
                    return GetQuerySourceParametersInOldVersion(connectionString, specificSchema, specificName);
                }
                throw;
            }
        }

        /// <summary>
        /// Get query source parameters by reading the routine definitions,
        /// used when the server rejects the default parameter query
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="specificSchema">A specific schema</param>
        /// <param name="specificName">An optional query source (table/view/store/function) name</param>
        /// <returns>List of query source's parameters</returns>
        public List<QuerySourceParameter> GetQuerySourceParametersInOldVersion(string connectionString, string specificSchema, string specificName)
        {
            var supportDataType = new MySQLSupportDataType();
            using (var conn = new MySqlConnection(connectionString))
            {
                var parameters = new List<QuerySourceParameter>();
                // Captures the text between a pair of backticks, and allows backslash-escaped
                // characters inside it.
                var regex = new Regex(@"((?<=\`)(?:\\.|[^\`\\])*(?=\`))", RegexOptions.IgnoreCase);
                var sqlQuery = "SHOW CREATE";
                // As in the newer path, the IF EXISTS form is used only when both the schema and
                // the name are given; otherwise the bare text is sent.
                if (!string.IsNullOrEmpty(specificSchema))
                {
                    if (!string.IsNullOrEmpty(specificName))
                    {
                        sqlQuery = $"{sqlQuery} PROCEDURE IF EXISTS";
                    }
                }
                var parameter = new { schema = specificSchema, name = specificName };
                foreach (var item in conn.Query(sqlQuery, parameter))
                {
                    if (item != null && item.CREATE_PROCEDURE != null)
                    {
                        // CREATE_PROCEDURE is read as bytes and decoded as UTF-8. Rows that lack
                        // it are skipped.
                        string fullText = Encoding.UTF8.GetString(item.CREATE_PROCEDURE);
                        // The definition is split on commas, and each piece that contains
                        // backtick-quoted text yields one entry. For example, four pieces of which
                        // two hold quoted names give two entries. Every field of an entry is taken
                        // from the result row, not from the matched text, so the match only
                        // decides how many entries are made. InputMode is true when the row's Name
                        // does not contain OUT, and Result is true whenever Type is present.
                        var sqlParameters = fullText.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)
                            .Select(s => regex.Match(s))
                            .Where(s => s.Success)
                            .Select(s => new QuerySourceParameter
                            {
                                Name = string.Format("{0}", item.Name ?? "").TrimStart('@'),
                                QuerySourceName = item.Name,
                                Category = item.db,
                                TelteraDataType = supportDataType.GetTelteraDataType(item.Type),
                                InputMode = string.Format("{0}", item.Name ?? "")
                                                  .Trim()
                                                  .IndexOf("OUT", 0, StringComparison.OrdinalIgnoreCase) < 0,
                                Result = item.Type != null,
                                Value = "",
                                AllowDistinct = supportDataType.GetAllowDistinct(item.Type)
                            }).ToList();

                        parameters.AddRange(sqlParameters);
                    }
                }
                return parameters;
            }
        }

        /// <summary>
        /// Get list field for store procedure
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="schemaName">Schema/database name</param>
        /// <param name="tableName">Table name</param>
        /// <param name="parameters">List parameters</param>
        /// <param name="ignoreError">Ignore error if true</param>
        /// <param name="commandTimeout">Command timeout</param>
        /// <param name="log">Log</param>
        /// <returns></returns>
        private List<QuerySourceField> GetListFieldForStoreProcedure(string connectionString,
                                                                     string schemaName = null,
                                                                     string tableName = null,
                                                                     List<QuerySourceParameter> parameters = null,
                                                                     bool ignoreError = true,
                                                                     int commandTimeout = 500,
                                                                     ILog log = null)
        {
            var supportDataType = new MySQLSupportDataType();
            var fields = new List<QuerySourceField>();
            // When the caller supplies no parameters, they are fetched for this one routine.
            // Either way they are sorted by Position, so the CALL placeholders follow the declared
            // order.
            if (parameters == null)
            {
                parameters = GetQuerySourceParameters(connectionString, schemaName, tableName);
            }
            parameters = parameters.OrderBy(p => p.Position).ToList();

            // The timeout divides seconds by 60 using integer division, so the default of 500
            // gives 8 minutes. Complete is never called on the scope, so whatever enlists in it is
            // rolled back when the scope is disposed.
            using (new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(commandTimeout / 60)))
            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();

                // The qualified name is built as schema.routine. Each part first goes through
                // MySqlGetSqlValue and then has TrimCharacters removed.
                string cmdText =
                    string.Format("{0}.{1}",
                                  schemaName.MySqlGetSqlValue().TrimCharacters(TrimCharacters),
                                  tableName.MySqlGetSqlValue().TrimCharacters(TrimCharacters));

                var cmd = new MySqlCommand(cmdText, conn);
                cmd.CommandTimeout = commandTimeout;

                var paramStr = String.Empty;
                // Each parameter is bound under its name without the @, while the placeholder list
                // keeps the @. For example, @a at position 1 and @b at position 2 on routine
                // sales.report give CALL sales.report(@a,@b);. With no parameters, the call has
                // empty parentheses.
                if (parameters != null && parameters.Count > 0)
                {
                    parameters = parameters.OrderBy(p => p.Position).ToList();
                    foreach (var item in parameters)
                    {
                        // A value mapped to Datetime that is not DBNull is converted first, so a
                        // date held as a string is bound as a DateTime. DBNull and all other
                        // values are bound as they are.
                        if (item.TelteraDataType.IsNotNullAndEquals("Datetime") &&
                            item.Value != DBNull.Value)
                        {
                            cmd.Parameters.AddWithValue(item.Name.Replace("@", ""),
                                                        Convert.ToDateTime(item.Value));
                        }
                        else
                        {
                            cmd.Parameters.AddWithValue(item.Name.Replace("@", ""), item.Value);
                        }
                        paramStr += item.Name + ",";
                    }
                    paramStr = paramStr.TrimEnd(',');
                }
                cmdText = string.Format("CALL {0}({1});", cmdText, paramStr);
                cmd.CommandText = cmdText;

                try
                {
                    //Execute sql
                    var reader = cmd.ExecuteReader();
                    // Only the reader's schema table is read, never its rows. ColumnName gives the
                    // field name, and DataType gives the .NET type whose name is stored and
                    // mapped.
                    var schemaTable = reader.GetSchemaTable();
                    if (schemaTable != null)
                    {
                        // Position is the zero-based index in the schema table and is assigned
                        // before unmapped types are filtered out. The kept fields can therefore
                        // have gaps: if the middle of three columns has no mapping, positions 0
                        // and 2 remain. IsKey is read only when the schema table has that column.
                        fields.AddRange(schemaTable.Rows.OfType<DataRow>()
                                                   .Select((row, index) => new QuerySourceField
                                                   {
                                                       Name = row["ColumnName"].ToString(),
                                                       DataType = row["DataType"].ToString(),
                                                       TelteraDataType = supportDataType
                                                                            .GetTelteraDataType(row["DataType"]),
                                                       AllowDistinct = supportDataType.GetAllowDistinct(
                                                                           row["DataType"]),
                                                       IsCalculated = false,
                                                       ExtendedProperties = schemaTable.Columns.Contains("IsKey")
                                                                            && Convert.ToBoolean(row["IsKey"]) ?
                                                                            new FieldExtendedProperty
                                                                            {
                                                                                PrimaryKey = true
                                                                            }.ToJson() : "",
                                                       Position = index
                                                   })
                                                   .Where(f => !string.IsNullOrEmpty(f.TelteraDataType)).ToList());
                    }

                    reader.Close();
                    return fields;
                }
                catch (Exception ex)
                {
                    // A failure of the call or the schema read is logged at debug level when a log
                    // is given. With ignoreError, the list is returned as it stands (empty if the
                    // failure came before the schema table was read) instead of rethrowing.
                    if (log != null)
                    {
                        log.Debug(ex);
                    }
                    if (ignoreError)
                    {
                        return fields;
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Load relationships
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="schemas"></param>
        /// <returns></returns>
        public List<Relationship> LoadRelationships(string connectionString, List<string> schemas = null)
        {
            using (var conn = new MySqlConnection(connectionString))
            {
                // There are no views to specify
                var sqlQuery = @"SELECT rc.CONSTRAINT_NAME,
                                        kcu.TABLE_SCHEMA AS JoinCategoryName,
                                        kcu.TABLE_NAME AS JoinQuerySourceName,
                                        kcu.COLUMN_NAME AS JoinFieldName,
                                        kcu.REFERENCED_TABLE_SCHEMA AS ForeignCategoryName,
                                        kcu.REFERENCED_TABLE_NAME AS ForeignQuerySourceName,
                                        kcu.REFERENCED_COLUMN_NAME AS ForeignFieldName
                                   FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS AS rc
                                        INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE AS kcu ON (rc.CONSTRAINT_SCHEMA = kcu.CONSTRAINT_SCHEMA AND rc.CONSTRAINT_NAME = kcu.CONSTRAINT_NAME)
                                        INNER JOIN INFORMATION_SCHEMA.TABLES t1 ON (t1.TABLE_NAME = kcu.TABLE_NAME)
                                        INNER JOIN INFORMATION_SCHEMA.TABLES t2 ON (t2.TABLE_NAME = kcu.REFERENCED_TABLE_NAME)
                                  WHERE (t1.TABLE_TYPE = 'BASE TABLE') AND (t2.TABLE_TYPE = 'BASE TABLE')";

                // A null list is treated as empty. An empty list adds no filter, so every foreign
                // key between base tables is returned.
                if (schemas == null)
                {
                    schemas = new List<string>();
                }
                if (schemas.Count > 0)
                {
                    // If we have some tables/views checked, then extract
                    sqlQuery += @" AND kcu.TABLE_NAME IN @TableNames
                                   AND kcu.REFERENCED_TABLE_NAME IN @TableNames";
                }
                // Dapper expands the list into one parameter per element for both IN clauses. The
                // entries are compared with TABLE_NAME and REFERENCED_TABLE_NAME, so a
                // relationship is kept only when both the referencing and the referenced table
                // appear in the list.
                var parameter = new { TableNames = schemas };
                // Each row is one column of a foreign key, so a two-column key yields two
                // Relationship entries. Source names are joined as schema.table, for example
                // sales.orders.
                var relationships = conn.Query(sqlQuery, parameter).Select(r => new Relationship
                {
                    JoinQuerySourceName = r.JoinCategoryName + '.' + r.JoinQuerySourceName,
                    ForeignQuerySourceName = r.ForeignCategoryName + '.' + r.ForeignQuerySourceName,
                    JoinFieldName = r.JoinFieldName,
                    ForeignFieldName = r.ForeignFieldName
                })
                .ToList();

                return relationships;
            }
        }

        /// <summary>
        /// Load querysource fields
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <returns></returns>
        public List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition)
        {
            var result = new List<QuerySourceField>();
            var supportDataType = new MySQLSupportDataType();

            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                // The query text is executed exactly as given. SchemaOnly asks only for the
                // result's column metadata, not its rows.
                var cmd = new MySqlCommand(customQueryDefinition, conn);
                using (var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        // Type names are lowercased before mapping. Unlike the table and procedure
                        // paths, fields with no type mapping are kept. Position starts at 1, so
                        // SELECT id, name gives 1 and 2.
                        var dataType = reader.GetDataTypeName(i).ToLowerInvariant();
                        result.Add(new QuerySourceField
                        {
                            Name = reader.GetName(i),
                            DataType = dataType,
                            TelteraDataType = supportDataType.GetTelteraDataType(dataType),
                            AllowDistinct = supportDataType.GetAllowDistinct(dataType),
                            ExtendedProperties = "",
                            Position = i + 1
                        });
                    }
                }
            }

            return result;
        }

        public List<QuerySourceField> LoadQuerySourceFields(string connectionString)
        {
            // Passing no schema and no table leaves the Columns collection unfiltered. This
            // returns the columns of every table and view the connection can see, each tagged with
            // its own schema and table.
            return GetListBySchemaAndTable(connectionString, null);
        }
        #endregion
    }
}
