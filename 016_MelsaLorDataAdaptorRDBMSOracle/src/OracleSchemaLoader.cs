/*
 * Reads the Oracle data dictionary to describe what callers can query: schemas, the tables, views,
 * procedures and functions under each, their columns, procedure parameters and foreign-key
 * relationships. A static constructor builds the excluded-schema list and the trim characters from
 * app settings once, and every query that filters schemas splices that quoted list into its SQL
 * text. LoadSchema walks the schemas and calls the four per-schema Get methods on one open
 * connection. LoadFields sends tables and views to a dictionary column query and stored procedures
 * to a run of the procedure inside a transaction that is never completed. Dapper returns dynamic
 * rows, and Oracle folds unquoted aliases to upper case, so members are read as NAME, DATATYPE and
 * so on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Dapper;
using MelsaLor.DataAdaptor.RDBMS.Oracle.Constants;
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Utility.List;
using MelsaLor.Utility;
using Oracle.ManagedDataAccess.Client;
using System.Transactions;
using MelsaLor.RDBMS.Model;
using MelsaLor.RDBMS.Utility;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle
{
    /// <summary>
    /// Tags the class with a server type identifier, a short code and a display label.
    /// </summary>
    [DBServerTypeSupporting("93942448-C715-4F98-85E2-9292ED7CA4BC", "ORACL", "[ORACL] Oracle")]
    public class OracleSchemaLoader : ISchemaLoader
    {
        /// <summary>
        /// Quoted, comma-separated schema names, ready to drop inside a SQL NOT IN (...) list; set
        /// once in the static constructor.
        /// </summary>
        private static readonly string ExcludeSchemas;
        /// <summary>
        /// Characters removed from the schema and object names before a stored procedure name is
        /// built in LoadStoredProcedureFields.
        /// </summary>
        private static readonly string TrimCharactersString;
        static OracleSchemaLoader()
        {
            // The built-in list is always present, so NOT IN never gets an empty list even when no
            // setting is configured.
            ExcludeSchemas = "'SYS', 'SYSTEM', 'OUTLN', 'SI_INFORMTN_SCHEMA'";
            TrimCharactersString = string.Empty;

            var excludeSchemasParam = WebConfigUtil.GetAppSettingEntry(ExcludeSchemaSettingKey.ORACLEExcludeSchemas);
            // Empty pieces are dropped, so a setting such as "APEX,,XDB" yields two names and a
            // blank setting yields none.
            var excludeSchemasList = excludeSchemasParam.Split(new[] { ',' }).Where(s => !string.IsNullOrEmpty(s)).ToList();

            if (excludeSchemasList.Any())
            {
                // The joined configured names are appended after a comma, extending the built-in
                // quoted list used by every NOT IN clause in this class.
                var excludeSchemaString = ListUtil.ToStringBySeperator(excludeSchemasList, ',', "'");
                ExcludeSchemas = $"{ExcludeSchemas}, {excludeSchemaString}";
            }

            // Read after the exclusion list; both are static and fixed for the life of the
            // process.
            TrimCharactersString = WebConfigUtil.GetAppSettingEntry(TrimCharactersSettingKey.ORACLETrimCharacters);
        }

        /// <summary>
        /// Uses a single open connection for the schema query and all four per-schema queries; one
        /// round trip per object kind per schema.
        /// </summary>
        public DBSource LoadSchema(string connectionString)
        {
            using (OracleConnection conn = new OracleConnection(connectionString))
            {
                conn.Open();
                var schemas = GetSchemas(conn, ExcludeSchemas);

                foreach (var schema in schemas)
                {
                    // Each schema's list is rebuilt here, so anything GetSchemas set on
                    // QuerySources is discarded.
                    schema.QuerySources = new List<QuerySource>();
                    schema.QuerySources.AddRange(GetTables(conn, schema.Name));
                    schema.QuerySources.AddRange(GetViews(conn, schema.Name));
                    schema.QuerySources.AddRange(GetProcedures(conn, schema.Name));
                    schema.QuerySources.AddRange(GetFunctions(conn, schema.Name));
                    // Tables, views, procedures and functions are merged into one list sorted by
                    // name, so kinds interleave; e.g. a view "A_V" sorts before a table "B_T".
                    schema.QuerySources = schema.QuerySources.OrderBy(x => x.Name).ToList();
                }

                // QuerySources of the returned DBSource holds the schema categories, each carrying
                // its own sorted objects.
                return new DBSource()
                {
                    QuerySources = schemas.ToList()
                };
            }
        }

        /// <summary>
        /// Returns one category per row with only Name set; excludeSchemas is pasted into the SQL
        /// as text, so it must already be a quoted list.
        /// </summary>
        protected IList<QuerySourceCategory> GetSchemas(OracleConnection conn, string excludeSchemas)
        {
            // Keeps users outside the excluded list, plus any user who owns a table whose
            // "OWNER.TABLE" appears in the dependency-derived relyOn set.
            var sqlSchemaString = $"select username AS Name from sys.all_users WHERE username NOT IN ({excludeSchemas}) OR username IN (SELECT OWNER FROM sys.all_tables t JOIN (SELECT DISTINCT u.name || '.' || col.name AS relyOn FROM sys.all_dependencies d INNER JOIN sys.all_users u ON u.username = d.owner INNER JOIN sys.col$ col ON d.REFERENCED_OWNER IN (SELECT username FROM sys.all_users WHERE username NOT IN ({excludeSchemas})) AND u.user# = col.obj#) f ON concat(concat(t.OWNER, '.'), t.TABLE_NAME) = f.relyOn)";
            var schemas = conn.Query(sqlSchemaString)
                .Select(s => new QuerySourceCategory { Name = s.NAME }).ToList();
            return schemas;
        }

        /// <summary>
        /// Lists tables joined to the relyOn set for the given owner; tables of other owners come
        /// back schema-qualified.
        /// </summary>
        protected IList<QuerySource> GetTables(OracleConnection conn, string schemaName)
        {
            // Example: for schema HR, a table EMP owned by HR yields "EMP", while one owned by
            // SCOTT yields "SCOTT.EMP"; the comparison ignores case.
            var sqlTextCommand = @"SELECT CASE
                                 WHEN UPPER(t.OWNER) <> UPPER(:Owner)
                                     Then CONCAT(CONCAT(t.OWNER, '.'), t.TABLE_NAME)
                                 ELSE t.TABLE_NAME
                                 END AS Name from sys.all_tables t JOIN (SELECT DISTINCT u.name || '.' || col.name AS relyOn FROM sys.all_dependencies d INNER JOIN sys.all_users u ON u.username = d.owner INNER JOIN sys.col$ col ON d.REFERENCED_OWNER = :Owner AND u.user# = col.obj#) f ON concat(concat(t.OWNER, '.'), t.TABLE_NAME) = f.relyOn";
            var tables = conn.Query(sqlTextCommand, new { Owner = schemaName })
                .Select(s => new QuerySource { Name = s.NAME, Type = RDBMSConstants.OBJECT_TYPE_TABLE }).ToList();

            return tables;
        }

        /// <summary>
        /// Same shape as GetTables, read from sys.all_views and typed as views.
        /// </summary>
        protected IList<QuerySource> GetViews(OracleConnection conn, string schemaName)
        {
            var sqlViewCommand = @"SELECT CASE
                                 WHEN UPPER(t.OWNER) <> UPPER(:Owner)
                                     Then CONCAT(CONCAT(t.OWNER, '.'), t.VIEW_NAME)
                                 ELSE t.VIEW_NAME
                                 END AS Name from sys.all_views t JOIN (SELECT DISTINCT u.name || '.' || col.name AS relyOn FROM sys.all_dependencies d INNER JOIN sys.all_users u ON u.username = d.owner INNER JOIN sys.col$ col ON d.REFERENCED_OWNER = :Owner AND u.user# = col.obj#) f ON concat(concat(t.OWNER, '.'), t.VIEW_NAME) = f.relyOn";
            var views = conn.Query(sqlViewCommand, new { Owner = schemaName })
                .Select(s => new QuerySource { Name = s.NAME, Type = RDBMSConstants.OBJECT_TYPE_VIEW }).ToList();
            return views;
        }

        protected IList<QuerySource> GetProcedures(OracleConnection conn, string schemaName)
        {
            // Keeps PROCEDURE rows whose owner is found through the dependency join for :Owner,
            // plus rows whose object and procedure names both equal the schema name; names are
            // owner-qualified when the owner differs.
            var sqlProcCommand = @"SELECT CASE WHEN UPPER(p.OWNER) <> UPPER(:Owner)
                           Then CONCAT(CONCAT(p.OWNER, '.'), p.OBJECT_NAME)
                           ELSE p.OBJECT_NAME END AS NAME
                           from sys.all_procedures p
                           WHERE OBJECT_TYPE = 'PROCEDURE' AND OWNER IN (SELECT DISTINCT u.name
                           FROM sys.All_depENDencies d INNER JOIN sys.all_users u ON u.username = d.owner INNER JOIN sys.col$ col ON d.REFERENCED_OWNER = :Owner AND u.user# = col.obj#)
                           OR LOWER(p.PROCEDURE_NAME) = LOWER(:Owner) AND LOWER(p.OBJECT_NAME)= LOWER(:Owner)";
            var procs = conn.Query(sqlProcCommand, new { Owner = schemaName })
                .Select(s => new QuerySource { Name = s.PROCEDURE_NAME == null ? s.NAME : s.NAME + "." + s.PROCEDURE_NAME, Type = RDBMSConstants.OBJECT_TYPE_STORE_PROCEDURE }).ToList();
            return procs;
        }

        /// <summary>
        /// Names functions as OBJECT.PROCEDURE, prefixed with the owner when it differs from the
        /// schema; e.g. package PKG, function F, owner SCOTT, schema HR gives "SCOTT.PKG.F".
        /// </summary>
        protected IList<QuerySource> GetFunctions(OracleConnection conn, string schemaName)
        {
            var sqlFuncCommand = @"SELECT CASE WHEN UPPER(p.OWNER) <> UPPER(:Owner) Then
                                     CONCAT(CONCAT(p.OWNER || '.',p.OBJECT_NAME || '.'), p.PROCEDURE_NAME) ELSE CONCAT(p.OBJECT_NAME || '.', p.PROCEDURE_NAME) END AS NAME
                                     from sys.all_procedures p
                                     WHERE OBJECT_TYPE = 'FUNCTION' AND OWNER IN (SELECT DISTINCT u.name
                                     FROM sys.All_depENDencies d INNER JOIN sys.all_users u ON u.username = d.owner INNER JOIN sys.col$ col ON d.REFERENCED_OWNER = :Owner AND u.user# = col.obj#)
                                     OR LOWER(p.PROCEDURE_NAME) = LOWER(:Owner) AND LOWER(p.OBJECT_NAME)= LOWER(:Owner)";
            var funcs = conn.Query(sqlFuncCommand, new { Owner = schemaName })
                .Select(s => new QuerySource { Name = s.NAME, Type = RDBMSConstants.OBJECT_TYPE_FUNCTION }).ToList();
            return funcs;
        }

        /// <summary>
        /// Type is compared ignoring case; tables and views go to the dictionary query, stored
        /// procedures are executed, and any other type, functions included, returns an empty list.
        /// </summary>
        public List<QuerySourceField> LoadFields(string connectionString, string type, string categoryName, string querySourceName, bool rollbackSp, List<QuerySourceParameter> parameters = null, bool ignoreError = true, int commandTimeout = 500, ILog log = null)
        {
            var result = new List<QuerySourceField>();
            if (type.Equals(RDBMSConstants.OBJECT_TYPE_TABLE, StringComparison.OrdinalIgnoreCase) || type.Equals(RDBMSConstants.OBJECT_TYPE_VIEW, StringComparison.OrdinalIgnoreCase))
            {
                result = LoadTableOrViewFields(connectionString, categoryName, querySourceName);
            }
            else if (type.Equals(RDBMSConstants.OBJECT_TYPE_STORE_PROCEDURE, StringComparison.OrdinalIgnoreCase))
            {
                result = LoadStoredProcedureFields(connectionString, type, categoryName, querySourceName, parameters, ignoreError, log, commandTimeout);
            }

            return result;
        }

        /// <summary>
        /// Describes an arbitrary query's result columns without reading rows.
        /// </summary>
        public List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition)
        {
            var result = new List<QuerySourceField>();
            var supportedType = new OracleSupportDataType();

            using (var conn = new OracleConnection(connectionString))
            {
                conn.Open();
                var cmd = new OracleCommand(customQueryDefinition, conn);
                // SchemaOnly asks the provider for column metadata only, so the query's rows are
                // not fetched.
                using (var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    // Positions are 1-based: for "SELECT ID, NAME FROM T", ID gets 1 and NAME gets
                    // 2.
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        var dataType = reader.GetDataTypeName(i);
                        result.Add(new QuerySourceField
                        {
                            Name = reader.GetName(i),
                            DataType = dataType,
                            TelteraDataType = supportedType.GetTelteraDataType(dataType),
                            AllowDistinct = supportedType.GetAllowDistinct(dataType),
                            ExtendedProperties = "",
                            Position = i + 1
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Calls the column loader with no names, so the result covers every column reachable
        /// through a synonym in a non-excluded table owner.
        /// </summary>
        public List<QuerySourceField> LoadQuerySourceFields(string connectionString)
        {
            return LoadTableOrViewFields(connectionString);
        }

        /// <summary>
        /// With both names blank, no WHERE clause is added and all synonym-visible columns are
        /// returned; with both set, only one synonym owner and table.
        /// </summary>
        private List<QuerySourceField> LoadTableOrViewFields(string connectionString, string categoryName = "", string querySourceName = "")
        {
            var supportedType = new OracleSupportDataType();
            var fields = new List<QuerySourceField>();
            using (var conn = new OracleConnection(connectionString))
            {
                conn.Open();
                // Columns come only from tables reached through ALL_SYNONYMS, and CategoryName is
                // the synonym owner; QuerySourceName becomes "TABLE.COLUMN" when a grant to the
                // current user is found, else just the table name.
                var columnSql = $@"SELECT col.column_name as NAME, 
                                s.OWNER as CategoryName,
                                CASE WHEN uu.username is null THEN s.TABLE_NAME 
                                        ELSE concat(concat(s.TABLE_NAME, '.'), col.column_name)
                                END as QuerySourceName,
                                col.DATA_TYPE as DataType,
                                CASE 
                                WHEN col.DATA_TYPE Like 'Number' THEN 'Numeric'
                                WHEN col.DATA_TYPE Like 'Text' THEN 'Text'
                                WHEN col.DATA_TYPE Like 'Date' THEN 'Date'
                                WHEN col.DATA_TYPE Like 'BOOL' THEN 'Boolean'
                                ELSE (SELECT replace(lower(COMMENTS), 'teltera:') FROM all_col_comments WHERE col.TABLE_NAME = TABLE_NAME AND col.COLUMN_NAME = COLUMN_NAME)
                                END as TelteraDataType,
                                (SELECT case when count(1) > 0 then 1 else 0 end FROM sys.ALL_CONS_COLUMNS where TABLE_NAME = col.TABLE_NAME AND COLUMN_NAME = col.column_name and OWNER = s.OWNER) as AllowDistinct,
                                /*Primary Key*/
                                (SELECT KE.PRIMARYKEY FROM (
                                    SELECT CON.TABLE_NAME, CONS.COLUMN_NAME, CASE WHEN CON.CONSTRAINT_TYPE = 'P' THEN 1 ELSE 0 END AS PRIMARYKEY FROM user_cons_columns CONS, user_constraints CON WHERE CON.CONSTRAINT_NAME = CONS.CONSTRAINT_NAME) KE
                                    WHERE KE.COLUMN_NAME = col.COLUMN_NAME AND col.TABLE_NAME = KE.TABLE_NAME AND col.OWNER = s.OWNER
                                ) AS EXTENDEDPROPERTIES,
                                col.COLUMN_ID as POSITION
                                FROM sys.all_tab_cols col
                                JOIN
                                sys.ALL_SYNONYMS s  ON col.owner = s.TABLE_OWNER AND COL.TABLE_NAME = s.TABLE_NAME AND s.TABLE_OWNER NOT IN ({ExcludeSchemas})
                                LEFT JOIN 
                                sys.all_tab_privs_made priv ON lower(priv.owner) = lower(col.owner) AND lower(priv.table_name) = lower(col.table_name)
                                LEFT JOIN sys.all_users uu ON lower(priv.ownEE) = lower(uu.username) AND lower(uu.username) = lower(user)";
                // The filter is added only when both names are non-blank; one name alone is
                // ignored and the full list is returned.
                if (!string.IsNullOrWhiteSpace(querySourceName) && !string.IsNullOrWhiteSpace(categoryName))
                {
                    columnSql += @" WHERE UPPER(s.TABLE_NAME) = UPPER(:QuerySourceName) AND UPPER(s.OWNER) = UPPER(:CategoryName)";
                }

                // Both bind values are always passed, even when the WHERE clause was not added.
                fields = conn.Query(columnSql, new
                {
                    CategoryName = categoryName,
                    QuerySourceName = querySourceName
                }).Select(s => new QuerySourceField
                {
                    Name = s.NAME,
                    CategoryName = s.CATEGORYNAME ?? "",
                    QuerySourceName = s.QUERYSOURCENAME ?? "",
                    DataType = s.DATATYPE,
                    TelteraDataType = supportedType.GetTelteraDataType(s.DATATYPE),
                    AllowDistinct = supportedType.GetAllowDistinct(s.DATATYPE),
                    ExtendedProperties = s.EXTENDEDPROPERTIES == null || s.EXTENDEDPROPERTIES == 0
                    ? string.Empty
                    : new FieldExtendedProperty { PrimaryKey = true }.ToJson(),
                    Position = Convert.ToInt32(s.POSITION)
                }).Where(s => !string.IsNullOrEmpty(s.TelteraDataType)).ToList();
            }

            // Fields whose mapped data type came back null or empty were removed above, so
            // unsupported column types never reach the caller.
            return fields;
        }

        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString)
        {
            // Empty schema and name mean no filter: parameters for every object the shared query
            // returns.
            return GetQuerySourceParameters(connectionString, string.Empty, string.Empty);
        }

        /// <summary>
        /// Dapper opens the closed connection for the query and closes it again; ToList runs inside
        /// the using, before the connection is disposed.
        /// </summary>
        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString, string specificSchema, string specificName)
        {
            var supportedType = new OracleSupportDataType();
            using (var conn = new OracleConnection(connectionString))
            {
                StringBuilder sqlParams = new StringBuilder();
                // ExcludeSchemas is substituted into the format placeholder of the shared
                // parameter query.
                sqlParams.AppendFormat(StoreProcedureSQLs.GET_SP_PARAMETER_INFO, ExcludeSchemas);

                var objectName = string.Empty;

                var methodName = string.Empty;
                // Name filters apply only when both schema and name are given; a schema with an
                // empty name adds no condition.
                if (!string.IsNullOrEmpty(specificSchema))
                {
                    if (!string.IsNullOrEmpty(specificName))
                    {
                        // Empty segments are removed, so "PKG..PROC" splits into two parts just
                        // like "PKG.PROC".
                        var dbObjectName = specificName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        // "PKG.PROC" matches synonym name PKG and table name PROC; any other count
                        // uses only the first part, so "A.B.C" filters on "A".
                        if (dbObjectName.Length == 2)
                        {
                            sqlParams.Append(@" AND RTRIM(s.SYNONYM_NAME) = :DbObjectName");
                            sqlParams.Append(@" AND RTRIM(s.TABLE_NAME) = :MethodName");
                            objectName = dbObjectName[0];
                            methodName = dbObjectName[1];
                        }
                        else
                        {
                            sqlParams.Append(@" AND RTRIM(s.SYNONYM_NAME) = :DbObjectName");
                            objectName = dbObjectName[0];
                        }

                        // The schema may match either the synonym's target owner or the synonym
                        // owner, ignoring case.
                        sqlParams.Append(@" AND (lower(RTRIM(s.table_owner)) = lower(:SchemaName) OR lower(RTRIM(s.OWNER)) = lower(:SchemaName))");
                    }
                }
                // Sorting by object, subprogram and position keeps each routine's arguments in
                // call order.
                sqlParams.Append(" ORDER BY OBJECT_NAME, SUBPROGRAM_ID, POSITION");
                // Names get an "@" prefix that LoadStoredProcedureFields strips before binding;
                // packaged routines are named "PACKAGE.OBJECT".
                var parameterList = conn.Query(sqlParams.ToString(), new { DbObjectName = objectName, MethodName = methodName, SchemaName = specificSchema }).Select(s => new QuerySourceParameter
                {
                    Name = "@" + s.ARGUMENT_NAME,
                    QuerySourceName = s.PACKAGE_NAME == null ? s.OBJECT_NAME : s.PACKAGE_NAME + "." + s.OBJECT_NAME,
                    Category = s.OWNER,
                    DataType = s.DATA_TYPE,
                    TelteraDataType = supportedType.GetTelteraDataType(s.DATA_TYPE),
                    InputMode = s.IN_OUT.Equals("IN", StringComparison.CurrentCultureIgnoreCase),
                    Result = s.ARGUMENT_NAME == null && s.IN_OUT.Equals("OUT", StringComparison.CurrentCultureIgnoreCase) && s.OBJECT_TYPE.Equals("FUNCTION", StringComparison.CurrentCultureIgnoreCase),
                    Position = (int)s.POSITION,
                    Value = DBNull.Value,
                    AllowDistinct = supportedType.GetAllowDistinct(s.DATA_TYPE)
                });
                return parameterList.ToList();
            }
        }

        /// <summary>
        /// Runs the procedure and reads its result-set metadata; when no parameters are passed they
        /// are looked up by schema and name first.
        /// </summary>
        private List<QuerySourceField> LoadStoredProcedureFields(string connectionString, string type, string categoryName, string querySourceName, List<QuerySourceParameter> parameters = null, bool ignoreError = true, ILog log = null, int commandTimeout = 500)
        {
            var result = new List<QuerySourceField>();
            var supportedType = new OracleSupportDataType();

            if (parameters == null)
            {
                parameters = GetQuerySourceParameters(connectionString, categoryName, querySourceName);
            }
            // Removes the "@" added by GetQuerySourceParameters so names match Oracle argument
            // names.
            parameters.ForEach(p => p.Name = p.Name.Replace("@", ""));
            // The provider binds by position by default, so parameters are sorted to match the
            // routine's argument order.
            parameters = parameters.OrderBy(x => x.Position).ToList();

            // The scope is never completed, so on dispose the transaction rolls back whatever the
            // executed procedure changed; the connection opened inside it joins that transaction.
            using (new TransactionScope(TransactionScopeOption.Required))
            using (var conn = new OracleConnection(connectionString))
            {
                conn.Open();
                // Example: category "HR" and name "PKG.PROC" give "HR.PKG.PROC" once the
                // configured trim characters are stripped from each part.
                string procedureName = $"{StringExtension.TrimCharacters(categoryName, TrimCharactersString)}.{StringExtension.TrimCharacters(querySourceName, TrimCharactersString)}";
                string executeText = $"begin {procedureName}();  end;";
                OracleCommand sqlCommand = new OracleCommand(executeText, conn);
                sqlCommand.CommandTimeout = commandTimeout;
                // This comparison is case-sensitive; on a match the anonymous block is replaced by
                // a direct stored procedure call on procedureName.
                if (type.Equals(RDBMSConstants.OBJECT_TYPE_STORE_PROCEDURE))
                {
                    sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCommand.CommandText = procedureName;
                }

                if (parameters != null)
                {
                    foreach (var param in parameters)
                    {
                        // Parameters typed "text" are always bound as CLOB outputs, whatever value
                        // they carry.
                        if (param.DataType.Equals("text", StringComparison.OrdinalIgnoreCase))
                        {
                            sqlCommand.Parameters.Add(param.Name, OracleDbType.Clob).Direction = System.Data.ParameterDirection.Output;
                        }
                        else if (param.TelteraDataType.IsNotNullAndEquals("datetime") && param.Value != DBNull.Value)
                        {
                            // Datetime parameters are bound only when a value is set; an unset one
                            // falls through to the raw DBNull binding below.
                            var fieldValue = sqlCommand.Parameters.Add(param.Name, Convert.ToDateTime(param.Value));
                        }
                        else
                        {
                            var fieldValue = sqlCommand.Parameters.Add(param.Name, param.Value);
                        }
                    }
                }
                try
                {
                    // DBMS_ASSERT raises an error when the name is not a valid qualified SQL name,
                    // which sends control to the catch block before the procedure runs.
                    conn.ExecuteScalar<string>("SELECT DBMS_ASSERT.QUALIFIED_SQL_NAME(:Name) FROM dual", new { Name = procedureName });
                    var executeReader = sqlCommand.ExecuteReader();
                    // Only the reader's column metadata is used; returned rows are never read.
                    var schema = executeReader.GetSchemaTable();
                    if (schema != null)
                    {
                        result.AddRange(schema.Rows.OfType<DataRow>().Select((row, index) =>
                        {
                            // Result column metadata is paired with the parameter at the same
                            // index: the third column takes parameters[2].AllowDistinct, and
                            // columns past the parameter count get false.
                            var allowDistinct = index < parameters.Count && parameters[index].AllowDistinct;
                            return new QuerySourceField
                            {
                                Name = row[SchemaColumnConstants.COLUMN_NAME] as string,
                                Alias = null,
                                CategoryName = row[SchemaColumnConstants.BASE_SCHEMA_NAME] as string,
                                QuerySourceName = row[SchemaColumnConstants.BASE_TABLE_NAME] as string,
                                DataType = row[SchemaColumnConstants.DATA_TYPE].ToString(),
                                TelteraDataType = supportedType.GetTelteraDataType(row[SchemaColumnConstants.DATA_TYPE].ToString()),
                                AllowDistinct = allowDistinct,
                                ExtendedProperties = (bool)row[SchemaColumnConstants.IS_KEY] == false ? string.Empty : new FieldExtendedProperty() { PrimaryKey = true }.ToJson()
                            };
                        }).Where(s => !string.IsNullOrEmpty(s.TelteraDataType)));
                    }
                    // Closes the reader before the connection and scope are disposed.
                    executeReader.Close();
                    return result;
                }
                catch (Exception ex)
                {
                    // Errors are logged only at debug level, and only when a logger is supplied.
                    log?.Debug(ex);
                    if (ignoreError)
                    {
                        // Returns the result as it stands, usually empty, so callers cannot tell a
                        // failure from a procedure without columns.
                        return result;
                    }

                    // A bare throw keeps the original stack trace.
                    throw;
                }
            }
        }
        /// <summary>
        /// Dapper opens and closes the connection around the single query.
        /// </summary>
        public List<Relationship> LoadRelationships(string connectionString, List<string> schemas = null)
        {
            using (var conn = new OracleConnection(connectionString))
            {
                // Pairs each foreign-key column (a) with the primary- or unique-key column of the
                // constraint it references (b), matched by lower-cased constraint name. The
                // current_schema test is the same for every row, so a session whose schema is
                // excluded gets no rows at all.
                var sql = $@"SELECT 
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN a.foreign_key_table_name
                                ELSE b.table_name
                                END AS PrimaryKeyTableName,
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN a.foreign_key_column_name
                                ELSE b.column_name
                                END AS PrimaryKeyColumnName,
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN a.foreign_key_table_schema
                                ELSE b.table_schema
                                END AS PrimaryKeySchemaName,
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN concat(concat(a.foreign_key_table_name, '.'), a.foreign_key_column_name)
                                ELSE concat(concat(b.table_name, '.'), b.column_name)
                                END AS PrimaryKeyTableName_SourceKey,
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN b.table_name
                                ELSE a.foreign_key_table_name
                                END AS SourceTableName,
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN b.column_name
                                ELSE a.foreign_key_column_name
                                END AS SourceFKColumnName,
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN b.table_schema
                                ELSE a.foreign_key_table_schema
                                END AS SourceFKSchemaName,
                                CASE WHEN a.foreign_key_table_name = b.table_name AND a.foreign_key_column_name = b.column_name THEN concat(concat(b.table_name, '.'), b.column_name)
                                ELSE concat(concat(a.foreign_key_table_name, '.'), a.foreign_key_column_name)
                                END AS SourceTableName_ForeignKey
                                from (SELECT
                                    uc.CONSTRAINT_NAME AS foreign_key_name,
                                    uc.OWNER AS foreign_key_table_schema,
                                    uc.TABLE_NAME AS foreign_key_table_name,
                                    ucc.column_name AS foreign_key_column_name,
                                    lower(uc.r_constraint_name) AS r_constraint_name
                                FROM
                                    all_cons_columns ucc
                                    JOIN all_constraints uc ON ucc.constraint_name = uc.constraint_name
                                WHERE
                                    uc.constraint_type = 'R'
                                    AND current_schema in (SELECT username FROM sys.all_users WHERE username NOT IN ({ExcludeSchemas}))) a
                                JOIN (SELECT
                                    uc.CONSTRAINT_NAME AS primary_key_name,
                                    uc.OWNER AS table_schema,
                                    uc.TABLE_NAME AS table_name,
                                    ucc.column_name AS column_name
                                FROM
                                    all_cons_columns ucc
                                    JOIN all_constraints uc ON ucc.constraint_name = uc.constraint_name
                                WHERE
                                    uc.constraint_type in ('P', 'U')
                                    AND current_schema in (SELECT username FROM sys.all_users WHERE username NOT IN ({ExcludeSchemas}))) b on  lower(primary_key_name) = r_constraint_name";

                // Example: ORDERS.CUSTOMER_ID referencing CUSTOMERS.ID, both in HR, gives
                // JoinQuerySourceName "HR.ORDERS", ForeignQuerySourceName "HR.CUSTOMERS",
                // JoinFieldName CUSTOMER_ID and ForeignFieldName ID.
                return conn.Query(sql).Select(r => new Relationship
                {
                    JoinQuerySourceName = r.SOURCEFKSCHEMANAME + '.' + r.SOURCETABLENAME,
                    ForeignQuerySourceName = r.PRIMARYKEYSCHEMANAME + '.' + r.PRIMARYKEYTABLENAME,
                    JoinFieldName = r.SOURCEFKCOLUMNNAME,
                    ForeignFieldName = r.PRIMARYKEYCOLUMNNAME
                }).ToList();
            }
        }
    }
}
