/*
 * Builds a foreign key violation exception from a server message. It adds the schema, table and
 * column names for both sides of the key and, when it can, the offending parameter value. Create
 * parses the message, looks the constraint up in a static cache keyed by connection string and
 * constraint name, and reads the value from the command's parameters. It then formats a message
 * for an insert-side (FOREIGN KEY) or delete-side (REFERENCE) conflict. The cache is filled by one
 * catalog query per load, shared across threads under a lock, and emptied only by ClearCache.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if connection resulted in exception</summary>
    /// <example>
    /// <code>
    /// The INSERT statement conflicted with the FOREIGN KEY constraint "FK_SDFUserHistory_SDFRevisionDetail". The conflict occurred in database "IxvafenERP_System_V99_00_00_000", 
    /// table "dbo.SDFRevisionDetail", 
    /// column 'UserHistoryRevisionDetailID'
    /// </code>
    /// </example>
    public class ForeignKeyException : SQLException
    {
        #region Properties
        public string StatementType { get; protected set; }
        public string ConstraintType { get; protected set; }
        public string ConstraintName { get; protected set; }
        public string DatabaseName { get; protected set; }
        /// <summary>
        /// The Referenced* properties describe the key column the constraint points at; the
        /// unprefixed ones describe the column that holds the foreign key.
        /// </summary>
        public string ReferencedSchemaName { get; protected set; }
        public string ReferencedTableName { get; protected set; }
        public string ReferencedColumnName { get; protected set; }
        public string SchemaName { get; protected set; }
        public string TableName { get; protected set; }
        public string ColumnName { get; protected set; }
        /// <summary>
        /// Text form of the command's parameter value, or empty when none was found.
        /// </summary>
        public string ColumnValue { get; protected set; }
        #endregion Properties
       
        /// <summary>
        /// Need to dispose of the cache otherwise its possible
        /// to market rising from a bad database as issue (false-positive)
        /// </summary>
        public static void ClearCache()
        {
            // Takes the same lock as GetColumnName, so a clear cannot interleave with a load.
            lock (foreignKeyCache)
            {
                foreignKeyCache.Clear();
            }
        }

        internal ForeignKeyException(SqlException sqlX, string message, Command command)
            : base(sqlX, message, command) { }

        /// <summary>
        /// The message text and property values are worked out first, because the base constructor
        /// takes the final message.
        /// </summary>
        internal static ForeignKeyException Create(SqlException sqlX, Command command)
        {
            string message = sqlX.Message;
            string sql = null;
            // sql stays null without a command, and string.Format then shows it as empty where the
            // messages quote it.
            if (command != null && command.RawCommand != null)
            {
                sql = command.RawCommand.CommandText;
            }
            string statementType = string.Empty;
            string constraintType = string.Empty;
            string constraintName = string.Empty;
            string databaseName = string.Empty;

            string pkSchema = string.Empty;
            string pkTable = string.Empty;
            string pkColumn = string.Empty;

            string schema = string.Empty;
            string table = string.Empty;
            string column = string.Empty;

            // Parameters are read back by position, so indexes 0 to 5 follow the order of the
            // placeholders.
            var envelope = new List<Parameter>();
            envelope.Add(new StringParameter("Statement", "%ls", "[A-Z]+"));
            envelope.Add(new StringParameter("ConstraintType", "%ls"));
            envelope.Add(new StringParameter("ConstraintName"));
            envelope.Add(new StringParameter("DatabaseName"));
            envelope.Add(new StringParameter("TableName"));
            envelope.Add(new StringParameter("ColumnName", "%ls"));
            //foreign key column (fkColumn) exists in table (fkTable) but does not reference existing referenced key column (pkColumn) in referenced table (pkTable)." 
            if (SQLExceptionFactory.ParseExceptionString("The %ls statement conflicted with the %ls constraint \"%.*ls\". The conflict occurred in database \"%.*ls\", table \"%.*ls\", column '%ls'",
                sqlX.Message, envelope))
            {
                // Full match including the column part: the table and column taken from the
                // message are overwritten just below by catalog data from the cache.
                statementType = envelope[0].Value;
                constraintType = envelope[1].Value;
                constraintName = envelope[2].Value;
                databaseName = envelope[3].Value;
                pkTable = envelope[4].Value;
                pkColumn = envelope[5].Value;

                //Get PK Information
                var pkInfo = GetColumnName(command, constraintName, pkColumn);
                // The cache lookup goes by constraint name, so both sides of the key come from the
                // catalog rather than from the message.
                pkSchema = pkInfo.ReferencedSchemaName;
                pkTable = pkInfo.ReferencedTableName;
                pkColumn = pkInfo.ReferencedColumnName;

                // Fill in FK Information
                schema = pkInfo.SchemaName;
                table = pkInfo.TableName;
                column = pkInfo.ColumnName;
            }
            else
            {
                // Without a column part, the message is retried with the last parameter removed;
                // this path leaves both column names and both schemas empty.
                envelope.RemoveAt(envelope.Count-1);
                if (SQLExceptionFactory.ParseExceptionString("The %ls statement conflicted with the %ls constraint \"%.*ls\". The conflict occurred in database \"%.*ls\", table \"%.*ls\".",
                    sqlX.Message, envelope))
                {
                    statementType = envelope[0].Value;
                    constraintType = envelope[1].Value;
                    constraintName = envelope[2].Value;
                    databaseName = envelope[3].Value;
                    pkTable = envelope[4].Value;
                }
            }
            // The value is looked up through a command parameter named after the column.
            string parameterValue = string.Empty;
            switch (constraintType)
            {
                case "FOREIGN KEY":
                    // For an insert-side conflict the value comes from the foreign key column;
                    // nothing is read when the column is unknown or the command has no such
                    // parameter.
                    if (string.IsNullOrEmpty(column) || !command.HasParameter(column))
                    {
                        break;
                    }
                    parameterValue = Convert.ToString(command.GetParameterValue(column));
                    break;
                // For a delete-side conflict the value comes from the referenced key column
                // instead.
                case "REFERENCE":
                    if (!string.IsNullOrEmpty(pkColumn) && command.HasParameter(pkColumn))
                    {
                        parameterValue = Convert.ToString(command.GetParameterValue(pkColumn));
                    }
                    break;
                default:
                    break;
            }

            // Messages go from most to least detail: with a value, with a column, or with tables
            // only; any other constraint type keeps the server's original message.
            if (constraintType.Equals("FOREIGN KEY"))
            {
                if (!string.IsNullOrEmpty(parameterValue))
                {
                    message = string.Format(
@"Foreign Key Violation in “{0}”.
Cannot insert the value “{1}” into [{2}].[{3}].[{4}] because the value does not exist in the referenced column [{5}].[{6}].[{7}]",
sql, parameterValue, schema, table, column, pkSchema, pkTable, pkColumn);
                }
                else if (!string.IsNullOrEmpty(pkColumn))
                {
                    message = string.Format(
@"Foreign Key Violation in “{0}”.
Cannot insert the specified value into [{1}].[{2}].[{3}] because the value does not exist in the referenced column [{4}].[{5}].[{6}]",
sql, schema, table, column, pkSchema, pkTable, pkColumn);
                }
                else
                {
                    // Reached on the path without a column part, where the schemas and the foreign
                    // key table are empty and only the referenced table from the message is known.
                    message = string.Format(
@"Foreign Key Violation in “{0}”.
Cannot insert the specified values into [{1}].[{2}] because the values do not exist in the referenced columns in [{3}].[{4}]",
sql, schema, table, pkSchema, pkTable);
                }
            }
            else if (constraintType.Equals("REFERENCE"))
            {
                if (!string.IsNullOrEmpty(parameterValue))
                {
                    message = string.Format(
@"Foreign Key Violation in “{0}” (where @{7} equals {1}).
Cannot delete the record because the value “{1}” (column [{5}].[{6}].[{7}]) is referenced by [{2}].[{3}].[{4}].",
sql, parameterValue, schema, table, column, pkSchema, pkTable, pkColumn);
                }
                else if (!string.IsNullOrEmpty(pkColumn))
                {
                    message = string.Format(
@"Foreign Key Violation in “{0}” (where @{7} equals {1}).
Cannot delete the record because the value “{1}” (column [{5}].[{6}].[{7}]) is referenced by [{2}].[{3}].[{4}].",
sql, parameterValue, schema, table, column, pkSchema, pkTable, pkColumn);
                }
                else
                {
                    // Here the referenced table comes first in the arguments, since the message
                    // names it as the one whose record is being deleted.
                    message = string.Format(
@"Foreign Key Violation in “{0}”.
Cannot delete the record because the sepcified values in [{1}].[{2}] are referenced by [{3}].[{4}].",
sql, pkSchema, pkTable, schema, table);
                }
            }

            // Properties are set after construction through their protected setters.
            ForeignKeyException result = new ForeignKeyException(sqlX, message, command);
            result.StatementType = statementType;
            result.ConstraintType = constraintType;
            result.ConstraintName = constraintName;
            result.DatabaseName = databaseName;
            result.ReferencedSchemaName = pkSchema;
            result.ReferencedTableName = pkTable;
            result.ReferencedColumnName = pkColumn;
            result.SchemaName = schema;
            result.TableName = table;
            result.ColumnName = column;
            result.ColumnValue = parameterValue;
            return result;
        }
        #region FKInfo Class&Helpers
        /// <summary>
        /// One row of the catalog query: a foreign key column and the key column it references.
        /// </summary>
        private class FKInfo
        {
            #region Properties
            public string FkName { get; set; }
            public string ReferencedSchemaName { get; set; }
            public string ReferencedTableName { get; set; }
            public string ReferencedColumnName { get; set; }
            public string SchemaName { get; set; }
            public string TableName { get; set; }
            public string ColumnName { get; set; }
            #endregion Properties
        }
        /// <summary>
        /// Shared by all instances and threads; keys join the connection string and the constraint
        /// name with a ¦ separator, so the same constraint name in two databases stays distinct.
        /// </summary>
        private static Dictionary<string, FKInfo> foreignKeyCache = new Dictionary<string, FKInfo>();

        /// <summary>
        /// Returns the cached entry for the constraint, running LoadCache under the lock when the
        /// key is absent.
        /// </summary>
        private static FKInfo GetColumnName(Command command, string keyName, string referencedColumn)
        {
            lock (foreignKeyCache)
            {
                // For example, constraint FK_A on connection string S gives the key S¦FK_A.
                string key = $"{command.Connection.ConnectionString}¦{keyName}";

                // The cache loads whenever the key is missing, so databases or constraints first
                // seen later are added then.
                if (!foreignKeyCache.ContainsKey(key))
                {
                    // Inside a transaction, the lookup command is created from the command's
                    // transaction rather than from its connection.
                    if (command.ITransaction != null)
                    {
                        using (Command c = command.Transaction.CreateCommand())
                        {
                            LoadCache(c);
                        }
                    }
                    else
                    {
                        using (Command c = command.Connection.CreateCommand())
                        {
                            LoadCache(c);
                        }
                    }
                }

                return foreignKeyCache[key];
            }
        }

        /// <summary>
        /// Reads every foreign key column pair in the database with one catalog query and adds each
        /// under its connection-string key.
        /// </summary>
        private static void LoadCache(Command c)
        {
            // The query returns one row per key column, so a multi-column key yields several rows
            // with the same name.
            using (Reader reader = c.ExecuteQuery(
@"
SELECT
sys.foreign_keys.name [FkName],
SCHEMA_NAME(S.schema_id) [ReferencedSchemaName],
OBJECT_NAME(T.object_id) [ReferencedTableName],
T.name [ReferencedColumn],
SCHEMA_NAME(S2.schema_id) [SchemaName],
OBJECT_NAME(P.object_id) [TableName],
P.name [ColumnName]
FROM sys.foreign_keys
JOIN sys.foreign_key_columns ON sys.foreign_key_columns.constraint_object_id = sys.foreign_keys.object_id
JOIN sys.columns P ON P.object_id = sys.foreign_key_columns.parent_object_id AND P.column_id = sys.foreign_key_columns.parent_column_id
JOIN sys.columns T ON T.object_id = sys.foreign_key_columns.referenced_object_id AND T.column_id = sys.foreign_key_columns.referenced_column_id
JOIN sys.objects S ON S.object_id = T.object_id
JOIN sys.objects S2 ON S2.object_id = P.object_id
"
            ))
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        FKInfo info = new FKInfo();
                        info.FkName = reader.GetString(0);
                        info.ReferencedSchemaName = reader.GetString(1);
                        info.ReferencedTableName = reader.GetString(2);
                        info.ReferencedColumnName = reader.GetString(3);
                        info.SchemaName = reader.GetString(4);
                        info.TableName = reader.GetString(5);
                        info.ColumnName = reader.GetString(6);
                        // Uses c.Connection, which is set with or without a transaction.
                        string key = $"{c.Connection.ConnectionString}¦{info.FkName}";
                        // Only the first row for a name is kept, so for a multi-column key the
                        // cached columns are those of the first row read.
                        if (!foreignKeyCache.ContainsKey(key))
                        {
                            foreignKeyCache.Add(key, info);
                        }
                    }
                }
            }
        }
        #endregion Helpers
    }
}
