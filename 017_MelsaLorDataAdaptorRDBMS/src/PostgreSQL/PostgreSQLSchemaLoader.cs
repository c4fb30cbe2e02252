/*
 * Reads PostgreSQL catalog metadata and turns it into the framework's schema model: schemas with
 * their tables, views, functions and procedures, plus the columns, parameters and foreign-key
 * relationships of those sources. LoadSchema is the entry for the source list and calls the
 * protected Get methods on one open connection. LoadFields sends tables and views to a catalog
 * column query. It sends routines to LoadFunctionAndProcedureFields, which reads the result shape
 * by running the routine inside a transaction that is never completed. The static constructor
 * builds the schema exclusion filter and the trim characters once from app settings, and every
 * instance shares them.
 */
using MelsaLor.DataAdaptor.SQL.SchemaLoader;
using MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.RDBMS.Model;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;
using Dapper;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Utility;
using MelsaLor.Utility.List;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL
{
    /// <summary>
    /// Implements ISchemaLoader for PostgreSQL. Each public method opens its own NpgsqlConnection
    /// from the given connection string and disposes it before returning.
    /// </summary>
    [DBServerTypeSupporting("F2638ED5-70E5-47DA-A052-4DA0C1888FCF", "PGSQL", "[PGSQL] PostgreSQL")]
    public class PostgreSQLSchemaLoader : ISchemaLoader
    {
        /// <summary>
        /// SQL fragment appended to routine queries to drop schemas. It is built once in the static
        /// constructor and shared by every instance.
        /// </summary>
        private static readonly string _excludeQuery;
        /// <summary>
        /// Characters read from app settings and handed to TrimCharacters when the schema and
        /// routine names are joined into a callable name.
        /// </summary>
        private static readonly string _trimmingChars;

        /// <summary>
        /// Matched against information_schema.tables.table_type to select ordinary tables.
        /// </summary>
        private const string TABLE_TYPE = "BASE TABLE";
        /// <summary>
        /// Matched against information_schema.tables.table_type to select views.
        /// </summary>
        private const string VIEW_TYPE = "VIEW";
        /// <summary>
        /// Matched against information_schema.routines.routine_type. PostgreSQL writes FUNCTION or
        /// PROCEDURE there.
        /// </summary>
        private const string FUNCTION_TYPE = "FUNCTION";
        /// <summary>
        /// The {0} slot is compared with pg_proc.proretset, so 't' keeps set-returning routines and
        /// 'f' keeps the others. pg_proc and information_schema.routines are joined only on name
        /// and schema, so an overloaded name yields several rows. Trigger functions are left out by
        /// their result type.
        /// </summary>
        private const string STORE_PROCEDURE_QUERY = "select r.routine_schema, r.routine_name, r.routine_type, pg_get_function_result(pp.oid) As returntype\r\n" +
                                                     "                            from pg_proc pp\r\n" +
                                                     "                            inner join pg_namespace pn on (pp.pronamespace = pn.oid)\r\n" +
                                                     "                            inner join pg_language pl on (pp.prolang = pl.oid)\r\n" +
                                                     "                            inner join information_schema.routines r on r.routine_name = pp.proname and r.routine_schema = pn.nspname\r\n" +
                                                     "                             WHERE r.routine_schema = @schema\r\n" +
                                                     "                                   AND r.routine_type = @type AND pp.proretset = '{0}' AND pg_get_function_result(pp.oid)!='trigger'";

        /// <summary>
        /// Same join and trigger exclusion as the query above, but with no proretset filter. It
        /// returns proretset as a column so callers can test it per row. The text has no format
        /// placeholder.
        /// </summary>
        private const string FUNCTION_QUERY = "select r.routine_schema, r.routine_name, r.routine_type, pg_get_function_result(pp.oid) As returntype, pp.proretset\r\n" +
                                              "                            from pg_proc pp\r\n" +
                                              "                            inner join pg_namespace pn on (pp.pronamespace = pn.oid)\r\n" +
                                              "                            inner join pg_language pl on (pp.prolang = pl.oid)\r\n" +
                                              "                            inner join information_schema.routines r on r.routine_name = pp.proname and r.routine_schema = pn.nspname\r\n" +
                                              "                             WHERE r.routine_schema = @schema\r\n" +
                                              "                                   AND r.routine_type = @type AND pg_get_function_result(pp.oid)!='trigger'";
        /// <summary>
        /// Runs once per process before first use. When the setting holds no names, the default
        /// filter hides system schemas whose names start with pg_ and also information_schema.
        /// </summary>
        static PostgreSQLSchemaLoader()
        {
            _excludeQuery = @" AND r.routine_schema NOT LIKE 'pg_%' AND r.routine_schema != 'information_schema'";
            // Semicolon-separated schema names. Empty entries such as those from a trailing
            // semicolon are dropped before the check below.
            string excludeSchemasSettings = WebConfigUtil.GetAppSettingEntry(ExcludeSchemaSettingKey.PostgreSQLExcludeSchemas);
            var excludeSchemas = excludeSchemasSettings.Split(';').Where(o => !string.IsNullOrEmpty(o)).ToList();
            if (excludeSchemas.Any())
            {
                //This value has been checked SQL Injection
                string excludeSchemaStr = excludeSchemas.ToStringBySeperator(',').SqlParameterlizeCharacter();
                // A configured list replaces the default pg_ and information_schema filter rather
                // than adding to it. For example, "audit;staging" becomes a NOT IN list of those
                // two names.
                _excludeQuery = string.Format(" AND r.routine_schema NOT IN ({0})", excludeSchemaStr);
            }

            // Read as-is, and used later when building routine names to execute.
            _trimmingChars = WebConfigUtil.GetAppSettingEntry(TrimCharactersSettingKey.PostgreTrimCharacters);
        }
        #region Schema loader

        /// <summary>
        /// Builds the full source tree on one connection. Only schemas holding at least one
        /// function or procedure are listed. A duplicate routine name in any schema throws out of
        /// the whole load.
        /// </summary>
        public DBSource LoadSchema(string connectionString)
        {
            using (var conn = new NpgsqlConnection(connectionString))
            {
                // Opened once here so every catalog query below reuses the same session.
                conn.Open();

                // Lấy thông tin của các schema cần lấy metadata
                var schemas = GetSchemas(conn, _excludeQuery);
                foreach (var schema in schemas)
                {
                    // Replaced on each schema, so any sources already set on the category are
                    // discarded.
                    schema.QuerySources = new List<QuerySource>();
                    // The first type argument is what is stored on each QuerySource. The second is
                    // the catalog table_type value used as the filter.
                    schema.QuerySources.AddRange(GetTables(conn, schema.Name, StoreProcedureSqlTypes.Table, TABLE_TYPE));
                    schema.QuerySources.AddRange(GetTables(conn, schema.Name, StoreProcedureSqlTypes.View, VIEW_TYPE));
                    // Materialised once so the two Where passes below do not rerun the catalog
                    // query.
                    var storeProcudures = GetFunctionAndProcedures(conn, schema.Name, FUNCTION_TYPE).ToList();

                    schema.QuerySources.AddRange(storeProcudures.Where(o => o.Type == StoreProcedureType.StoredFunction));
                    schema.QuerySources.AddRange(storeProcudures.Where(o => o.Type == StoreProcedureType.StoredProcedure));

                    // The final order is by name alone, so tables, views, functions and procedures
                    // end up interleaved whatever order they were added in.
                    schema.QuerySources = schema.QuerySources.OrderBy(o => o.Name).ToList();
                }

                return new DBSource
                {
                    QuerySources = schemas.ToList()
                };
            }
        }

        /// <summary>
        /// excludeSchemas is pasted into the SQL text, not bound as a parameter, so it must already
        /// be a valid SQL fragment that begins with AND.
        /// </summary>
        protected IList<QuerySourceCategory> GetSchemas(NpgsqlConnection conn, string excludeSchemas)
        {
            // Schemas are read from the routine catalog with the exclusion filter appended. A
            // schema appears only when it holds a function or procedure, and distinct keeps each
            // name once.
            var sql = string.Format("select distinct r.routine_schema as Name\r\n" +
                                     " from pg_proc pp \r\n" +
                                     " inner join pg_namespace pn on (pp.pronamespace = pn.oid)\r\n" +
                                     " inner join pg_language pl on (pp.prolang = pl.oid)\r\n" +
                                     " inner join information_schema.routines r on r.routine_name = pp.proname and r.routine_schema = pn.nspname\r\n" +
                                     " WHERE r.routine_type IN ('{0}', '{1}')  {2}", FUNCTION_TYPE, "PROCEDURE", excludeSchemas);
            // Dapper returns dynamic rows here, so a misspelled column alias fails only at run
            // time as a null Name.
            var result = conn.Query(sql).Select(s => new QuerySourceCategory
            {
                Name = s.name // PostgreSQL folds the unquoted alias to lower case
            }).ToList();

            return result;
        }

        /// <summary>
        /// Returns one QuerySource per row. The name holds only table_name, with no schema prefix,
        /// and Type is copied from the type argument.
        /// </summary>
        protected IList<QuerySource> GetTables(NpgsqlConnection conn, string schemaName, string type, string sqlType)
        {
            var sql = "select table_schema, table_name from information_schema.tables where table_schema = @schema and table_type = @type";
            var result = conn.Query(sql, new
            {
                schema = schemaName,
                type = sqlType
            }).Select(s => new QuerySource
            {
                Name = s.table_name,
                Type = type
            }).ToList();

            return result;
        }

        /// <summary>
        /// Keeps only routines whose proretset is false, so set-returning functions are skipped.
        /// Overloads collapse to one entry per name by keeping the first row of each group.
        /// </summary>
        protected IList<QuerySource> GetFunctions(NpgsqlConnection conn, string schemaName, string sqlType)
        {
            var functionQuery = string.Format(FUNCTION_QUERY, _excludeQuery);
            var functionsResult = conn.Query(functionQuery, new
            {
                schema = schemaName,
                type = sqlType
            });
            var currentFunctions = new List<dynamic>();
            foreach (var func in functionsResult)
            {
                // proretset maps to a .NET bool through Dapper, so true marks a set-returning
                // function.
                if (func.proretset)
                {
                    continue;
                }

                currentFunctions.Add(func);
            }

            var result = currentFunctions
                .Select(s => new QuerySource
                {
                    Name = s.routine_name,
                    Type = StoreProcedureType.StoredFunction
                })
                .GroupBy(o => o.Name)
                .Select(o => o.First())
                .ToList();

            return result;
        }

        /// <summary>
        /// Classifies each row by its result type. A routine returning record becomes a
        /// StoredProcedure and any other result type a StoredFunction. Unlike GetFunctions, it
        /// refuses to pick one row when names repeat.
        /// </summary>
        protected IList<QuerySource> GetFunctionAndProcedures(NpgsqlConnection conn, string schemaName, string sqlType)
        {
            var functionAndProceduresQuery = string.Format(FUNCTION_QUERY);
            var functionsResult = conn.Query(functionAndProceduresQuery, new
            {
                schema = schemaName,
                type = sqlType
            });

            var groupedFunctionAndProcedures = functionsResult
                .Select(s => new QuerySource
                {
                    Name = s.routine_name,
                    Type = s.returntype == "record" ? StoreProcedureType.StoredProcedure : StoreProcedureType.StoredFunction
                })
                .GroupBy(o => o.Name)
                .ToList();
            // Any name seen more than once, such as an overloaded function, aborts the load with a
            // model error rather than dropping the extra rows. Because of the name-only join, two
            // overloads give four rows under one name.
            if (groupedFunctionAndProcedures.Any(o => o.Count() > 1))
            {
                var parentModelErrors = new ModelErrors();
                parentModelErrors.AddError(string.Empty, Messages.DuplicateFunctionName, ModelErrorType.DuplicateDataSourceName);
                throw new TelteraModelException(parentModelErrors);
            }

            // Each group holds exactly one item at this point, so First only unwraps it.
            var result = groupedFunctionAndProcedures
                .Select(o => o.First())
                .ToList();

            return result;
        }

        /// <summary>
        /// Passing "t" keeps only set-returning routines, which are reported as StoredProcedure.
        /// Duplicate names throw the same model error as GetFunctionAndProcedures.
        /// </summary>
        protected IList<QuerySource> GetProcedures(NpgsqlConnection conn, string schemaName, string sqlType)
        {
            var procedureQuery = string.Format(STORE_PROCEDURE_QUERY, "t");
            var proceduresResult = conn.Query(procedureQuery, new
            {
                schema = schemaName,
                type = sqlType
            });

            var groupedProcedures = proceduresResult
                .Select(s => new QuerySource
                {
                    Name = s.routine_name,
                    Type = StoreProcedureType.StoredProcedure
                })
                .GroupBy(o => o.Name)
                .ToList();
            if (groupedProcedures.Any(o => o.Count() > 1))
            {
                var parentModelErrors = new ModelErrors();
                parentModelErrors.AddError(string.Empty, Messages.DuplicateFunctionName, ModelErrorType.DuplicateDataSourceName);
                throw new TelteraModelException(parentModelErrors);
            }

            var result = groupedProcedures
                .Select(o => o.First())
                .ToList();

            return result;
        }
        #endregion

        #region Field loader
        /// <param name="type">query source type. ex: V: View, U: Table</param>
        /// <param name="categoryName">ex: public</param>
        /// <param name="querySourceName">qs name</param>
        /// <param name="ignoreError">do not propagate exception when query failure</param>
        public List<QuerySourceField> LoadFields(string connectionString, string type, string categoryName,
            string querySourceName, bool rollbackSP, List<QuerySourceParameter> parameters = null,
            bool ignoreError = true, int commandTimeout = 500, ILog log = null)
        {
            var result = new List<QuerySourceField>();
            // Table and View are compared without regard to case, so "u" and "U" both count as a
            // table type.
            if (type.Equals(StoreProcedureSqlTypes.Table, StringComparison.OrdinalIgnoreCase)
                || type.Equals(StoreProcedureSqlTypes.View, StringComparison.OrdinalIgnoreCase))
            {
                result = LoadTableOrViewFields(connectionString, categoryName, querySourceName);
            }

            else if (type.Equals(StoreProcedureSqlTypes.Usp, StringComparison.OrdinalIgnoreCase))
            {
                // rollbackSP is not forwarded. Parameters, error handling, the log and the timeout
                // are.
                result = LoadFunctionAndProcedureFields(connectionString, type, categoryName, querySourceName, parameters,
                   ignoreError, log, commandTimeout);
            }

            // Any type other than Table, View or Usp falls through and returns an empty list.
            return result;
        }
        #endregion

        /// <summary>
        /// With blank schema or name it returns columns for every table and view the base script
        /// covers. It narrows to one source only when both are given.
        /// </summary>
        private List<QuerySourceField> LoadTableOrViewFields(string connectionString, string schemaName = "",
           string name = "")
        {
            var result = new List<QuerySourceField>();
            var sqlProvider = new PostgreSQLSupportDataType();

            // Query source parameter
            var sql = PostgreSQLScriptProviders.QuerySourceTableOrViewParameters;
            if (!string.IsNullOrWhiteSpace(schemaName))
            {
                if (!string.IsNullOrWhiteSpace(name))
                {
                    // The filter is appended only when both values are present. The anonymous
                    // parameters below are bound either way and are simply unused by the
                    // unfiltered script.
                    sql += PostgreSQLScriptProviders.QuerySourceTableOrViewParametersWithSpecificSchema;
                }
            }

            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                result = (from o in conn.Query(sql, new
                                                {
                                                    schema = schemaName,
                                                    name = name
                                                })
                          select new QuerySourceField
                          {
                              // Rows whose type maps to no Teltera data type are removed by the
                              // Where at the end, so unsupported column types never reach callers.
                              Name = o.column_name,
                              CategoryName = o.table_schema ?? "",
                              QuerySourceName = o.table_name,
                              DataType = sqlProvider.FormalizeProviderType(o.data_type),
                              TelteraDataType = sqlProvider.GetTelteraDataType(o.data_type),
                              Position = o.ordinal_position,
                              Value = DBNull.Value,
                              AllowDistinct = sqlProvider.GetAllowDistinct(o.data_type),
                              ExtendedProperties =
                                  o.extended_properties.Contains("PK")
                                      ? new FieldExtendedProperty { PrimaryKey = true }.ToJson()
                                      : ""
                          }).Where(o => !string.IsNullOrEmpty(o.TelteraDataType)).ToList();

            }

            return result;
        }

        /// <summary>
        /// Empty schema and name skip the filter, so this returns parameters for every routine the
        /// base script returns.
        /// </summary>
        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString)
        {
            return GetQuerySourceParameters(connectionString, string.Empty, string.Empty);
        }

        public List<QuerySourceParameter> GetQuerySourceParameters(string connectionString, string specificSchema, string specificName)
        {
            var sqlProvider = new PostgreSQLSupportDataType();

            using (var conn = new NpgsqlConnection(connectionString))
            {
                var result = new List<QuerySourceParameter>();

                // The three groups are an optional in/out mode in either case (the catalog writes
                // OUT), the parameter name, and the type text. The type may contain letters,
                // digits, parentheses, spaces and commas.
                var regex = new Regex(@"(?:(in|out)\s+)?(\w+)\s+([a-zA-z\(\)\s,0-9]+)", RegexOptions.IgnoreCase);
                var sql = PostgreSQLScriptProviders.QuerySourceFunctionParameters;
                if (!string.IsNullOrEmpty(specificSchema))
                {
                    if (!string.IsNullOrEmpty(specificName))
                    {
                        // Added only when both schema and name are non-empty. Otherwise all
                        // routines are read.
                        sql += " AND r.routine_schema = @schema AND r.routine_name = @name ";
                    }
                }

                foreach (var o in conn.Query(sql, new { schema = specificSchema, name = specificName }))
                {
                    // The catalog gives each routine's parameters as one comma-separated string,
                    // which is split into pieces here. For example, "a integer, OUT b text" yields
                    // two pieces.
                    var parameters = (o.parameterlist as string).Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    // Position and the generated-name list start fresh for each routine. Position
                    // advances only for pieces the regex matches, so the numbering starts at 1.
                    int position = 0;
                    var usedNames = new List<string>();
                    foreach (var p in parameters)
                    {
                        var parameterOutput = regex.Match(p);
                        if (parameterOutput.Success)
                        {
                            var mode = parameterOutput.Groups[1].Value;
                            var parameterName = parameterOutput.Groups[2].Value;
                            var dataType = parameterOutput.Groups[3].Value;

                            result.Add(new QuerySourceParameter
                            {
                                Name = "@" + ConvertToValidParameterName(parameterName, dataType, usedNames),
                                QuerySourceName = o.routine_name,
                                Category = o.routine_schema,
                                DataType = sqlProvider.FormalizeProviderType(dataType),
                                TelteraDataType = sqlProvider.GetTelteraDataType(dataType),
                                InputMode = mode == "in",
                                Result = mode.Equals("out", StringComparison.OrdinalIgnoreCase),
                                Position = ++position,
                                Value = DBNull.Value,
                                AllowDistinct = sqlProvider.GetAllowDistinct(dataType)
                            });
                        }

                    }

                    // A scalar result becomes an extra Return entry. Record, void and trigger
                    // results add none, since record outputs come back as columns instead.
                    if (o.returntype != "record" && o.returntype != "void" && o.returntype != "trigger")
                    {
                        result.Add(new QuerySourceParameter
                        {
                            Name = StoreProcedureSqlTypes.Return,
                            QuerySourceName = o.routine_name,
                            Category = o.routine_schema,
                            DataType = sqlProvider.FormalizeProviderType(o.returntype),
                            TelteraDataType = sqlProvider.GetTelteraDataType(o.returntype),
                            InputMode = false,
                            Result = true,
                            Position = 0,
                            Value = DBNull.Value,
                            AllowDistinct = sqlProvider.GetAllowDistinct(o.returntype)
                        });
                    }

                }

                return result;
            }
        }

        /// <summary>
        /// Returns the given name untouched when it is non-empty, and does not record it in
        /// usedNames. Otherwise it builds the data type plus the lowest unused number. For example,
        /// if "integer0" is already used, the name becomes "integer1".
        /// </summary>
        private string ConvertToValidParameterName(string parameterName, string dataType, List<string> usedNames)
        {
            if (!string.IsNullOrEmpty(parameterName))
            {
                return parameterName;
            }

            var suffix = 0;
            while (usedNames.Contains(string.Format("{0}{1}", dataType, suffix)))
            {
                suffix += 1;//to avoid duplicated param name
            }

            var result = string.Format("{0}{1}", dataType, suffix);
            usedNames.Add(result);
            return result;
        }

        private List<QuerySourceField> LoadFunctionAndProcedureFields(string connectionString, string type, string schemaName = "", string name = "", List<QuerySourceParameter> parameters = null, bool ignoreError = true, ILog log = null, int commandTimeout = 500)
        {
            var result = new List<QuerySourceField>();
            var sqlProvider = new PostgreSQLSupportDataType();

            if (parameters == null)
            {
                // When the caller supplies no parameters, they are read from the catalog for this
                // one routine, and each carries DBNull.
                parameters = GetQuerySourceParameters(connectionString, schemaName, name);
            }

            parameters =
                parameters.OrderBy(o => o.Position).ToList();
            var transactionTimeout = TransactionManager.MaximumTimeout;

            // The scope is never completed, so disposing it rolls back anything the routine wrote
            // while it ran to expose its result shape. Each return below leaves the scope
            // uncompleted too.
            using (new TransactionScope(TransactionScopeOption.Required, transactionTimeout))
            {
                using (var conn = new NpgsqlConnection(connectionString))
                {
                    conn.Open();
                    // Enlisting ties the connection to the ambient transaction. Without it the
                    // routine's changes would commit on their own and not be rolled back.
                    conn.EnlistTransaction(Transaction.Current);

                    // The call target is schema and name joined with a dot, each passed through
                    // TrimCharacters with the configured characters.
                    var storeProcedureName = string.Format("{0}.{1}", schemaName.TrimCharacters(_trimmingChars), name.TrimCharacters(_trimmingChars));
                    var cmd = new NpgsqlCommand(storeProcedureName, conn) { CommandTimeout = commandTimeout };


                    // An exact comparison with Usp. Any other type string leaves the command as
                    // plain text whose whole text is the routine name.
                    if (type == StoreProcedureSqlTypes.Usp)
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                    }

                    if (parameters != null)
                    {
                        // The return value and OUT parameters are result columns, not arguments,
                        // so they are not sent.
                        foreach (var parameter in parameters.Where(o => !o.Result))
                        {
                            // Every argument is sent with the value it carries. Freshly read
                            // parameters carry DBNull.
                            cmd.Parameters.AddWithValue(parameter.Name, parameter.Value);
                        }
                    }

                    try
                    {
                        var reader = cmd.ExecuteReader();
                        var resultSchemaTable = reader.GetSchemaTable();
                        if (resultSchemaTable != null)
                        {
                            // The index i of each schema-table row is used as the reader column
                            // ordinal for GetDataTypeName. Columns whose type has no Teltera
                            // mapping are dropped.
                            result.AddRange(resultSchemaTable.Rows.OfType<DataRow>().Select((row, i) => new QuerySourceField
                            {
                                Name = row["ColumnName"].ToString(),
                                CategoryName = "",
                                QuerySourceName = "",
                                DataType = sqlProvider.FormalizeProviderType(reader.GetDataTypeName(i)),
                                TelteraDataType = sqlProvider.GetTelteraDataType(reader.GetDataTypeName(i)),
                                Position = Convert.ToInt32(row["ColumnOrdinal"].ToString()),
                                Value = DBNull.Value,
                                AllowDistinct = sqlProvider.GetAllowDistinct(reader.GetDataTypeName(i)),
                                ExtendedProperties = ""
                            }).Where(o => !String.IsNullOrEmpty(o.TelteraDataType)));
                        }

                        // Closed before returning so the connection is free when the using blocks
                        // dispose it and the scope rolls back.
                        reader.Close();
                        return result;
                    }
                    catch (Exception ex)
                    {
                        if (log != null)
                            log.Debug(ex);

                        // With ignoreError the caller gets whatever was gathered, usually an empty
                        // list, and the failure shows only in the debug log.
                        if (ignoreError)
                        {
                            return result;
                        }

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every relationship row the detail loader's statement yields. Dapper opens the
        /// closed connection for the query, and the finally block disposes it on both success and
        /// failure.
        /// </summary>
        public List<Relationship> LoadRelationships(string connectionString, List<string> schemas = null)
        {
            var conn = new NpgsqlConnection(connectionString);
            try
            {
                var result = conn.Query(PostgreSQLSchemaDetailLoader.RetrieveRelationshipInfoStatement).Select(r => new Relationship
                {
                    JoinQuerySourceName = r.join_table_name,
                    JoinFieldName = r.join_column_name,
                    ForeignQuerySourceName = r.foreign_table_name,
                    ForeignFieldName = r.foreign_column_name
                }).ToList();

                return result;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Dispose();
                }
            }

        }

        public List<QuerySourceField> LoadQuerySourceFields(string connectionString)
        {
            // Empty schema and name load the columns of all tables and views in one query.
            return LoadTableOrViewFields(connectionString, "", "");
        }

        /// <summary>
        /// Runs the given query text with SchemaOnly, so the reader returns column metadata and no
        /// data rows. Unlike the other field loaders, it keeps fields whose Teltera type is empty.
        /// </summary>
        public List<QuerySourceField> LoadCustomQuerySourceFields(string connectionString, string customQueryDefinition)
        {
            var result = new List<QuerySourceField>();
            var sqlProvider = new PostgreSQLSupportDataType();

            using (var conn = new NpgsqlConnection(connectionString))
            {
                conn.Open();
                var cmd = new NpgsqlCommand(customQueryDefinition, conn);
                cmd.CommandType = CommandType.Text;
                var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                var schemaTable = reader.GetSchemaTable();
                var i = 0;
                while (i < schemaTable.Rows.Count)
                {
                    // The loop index is both the schema-table row and the reader column ordinal,
                    // which keeps name and type aligned.
                    var dataTypeName = reader.GetDataTypeName(i);
                    result.Add(new QuerySourceField
                    {
                        Name = schemaTable.Rows[i]["ColumnName"].ToString() ?? "",
                        DataType = sqlProvider.FormalizeProviderType(dataTypeName),
                        TelteraDataType = sqlProvider.GetTelteraDataType(dataTypeName),
                        AllowDistinct = sqlProvider.GetAllowDistinct(dataTypeName),
                        ExtendedProperties = "",
                        Position = Convert.ToInt32(schemaTable.Rows[i]["ColumnOrdinal"].ToString())
                    });
                    // Stops after the last schema row. A query returning no columns gives an empty
                    // list.
                    i += 1;
                }
            }

            return result;
        }

    }

}
