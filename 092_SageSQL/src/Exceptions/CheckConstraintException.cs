using System.Collections.Generic;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if connection resulted in exception</summary>
    /// <example>
    /// <code>
    /// The INSERT statement conflicted with the CHECK constraint "PA_RATTOTALCHECK". 
    /// The conflict occurred in database "IxvafenERP_System_V99_00_00_000.dbo.SDFHistory", 
    /// table "dbo.PAHistory", 
    /// column 'PAHistLaborContractCost'
    /// </code>
    /// </example>
    public class CheckConstraintException : SQLException
    {
        #region Properties
        public string StatementType { get; protected set; }
        public string ConstraintType { get; protected set; }
        public string ConstraintName { get; protected set; }
        public string DatabaseName { get; protected set; }
        public string SchemaName { get; protected set; }
        public string TableName { get; protected set; }
        public string ColumnName { get; protected set; }
        public string Definition { get; protected set; }
        #endregion Properties

        /// <summary>
        /// Parses the server message, then replaces the table and column with the values from the
        /// catalog for this constraint.
        /// </summary>
        internal CheckConstraintException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            //"The " %ls " statement conflicted with the " %ls " constraint \"%.*ls\"."). The conflict occurred in database \"%.*ls\", table \"%.*ls\", column '%ls'."
            var envelope = new List<Parameter>();
            // Only upper-case letters are accepted for the statement, such as INSERT, UPDATE or
            // DELETE.
            envelope.Add(new StringParameter("Statement", "%ls", "[A-Z]+"));
            envelope.Add(new StringParameter("ConstraintType", "%ls"));
            // Entries with no pattern rely on the parser's default for the "%.*ls" markers.
            envelope.Add(new StringParameter("ConstraintName"));
            envelope.Add(new StringParameter("DatabaseName"));
            envelope.Add(new StringParameter("TableName"));
            envelope.Add(new StringParameter("ColumnName", "%ls"));
            // The column part is optional, as the server leaves it out for a table-level constraint.
            SQLExceptionFactory.ParseExceptionString(
                "The %ls statement conflicted with the %ls constraint \"%.*ls\". The conflict occurred in database \"%.*ls\", table \"%.*ls\"(, column '%ls')?",
                    sqlX.Message, envelope);
            StatementType = envelope[0].Value;
            ConstraintType = envelope[1].Value;
            ConstraintName = envelope[2].Value;
            DatabaseName = envelope[3].Value;
            TableName = envelope[4].Value;
            ColumnName = envelope[5].Value;

            // This overwrites the parsed table and column; an unknown constraint name keeps the
            // parsed values.
            var info = GetCheckConstraintInfo(command.Connection.Database, ConstraintName);
            if (info != null)
            {
                SchemaName = info.SchemaName;
                TableName = info.TableName;
                ColumnName = info.ColumnName;
                Definition = info.Definition;
            }
        }


        #region object
        override public string ToString()
        {
            return base.ToString();
        }
        #endregion

        #region CheckConstraint
        private class CheckConstraint
        {
            #region Properties
            public string Name { get; set; }
            public string SchemaName { get; set; }
            public string TableName { get; set; }
            public string ColumnName { get; set; }
            public string Definition { get; set; }
            #endregion Properties
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Holds the constraints of the last database queried; it is reloaded when the database
        /// changes or a name is not found.
        /// </summary>
        private static Dictionary<string, CheckConstraint> checkConstraintInfo = new Dictionary<string, CheckConstraint>();
        private static Database cachedDatabase;
        /// <summary>
        /// Loads every check constraint when needed, while holding the lock, and then looks the
        /// name up.
        /// </summary>
        private static CheckConstraint GetCheckConstraintInfo(Database database, string constraintName)
        {
            lock (checkConstraintInfo)
            {
                // An empty result leaves the cache empty, so the query runs again on the next
                // call.
                if (checkConstraintInfo.Count == 0 || !object.ReferenceEquals(cachedDatabase, database)
                    || !checkConstraintInfo.ContainsKey(constraintName))
                {
                    checkConstraintInfo.Clear();
                    cachedDatabase = database;
                    using (Connection c = database.CreateConnection())
                    using (Command command = c.CreateCommand())
                    using (Reader r = command.ExecuteQuery(
@"SELECT
	sys.check_constraints.name [ConstraintName],
	SCHEMA_NAME(T.schema_id) [SchemaName],
	T.name [TableName],
	ISNULL(C.name, '') [ColumnName],
	sys.check_constraints.definition [Definition]
FROM
	sys.check_constraints
JOIN sys.objects T ON T.object_id = sys.check_constraints.parent_object_id
LEFT JOIN sys.columns C ON C.object_id = T.object_id AND C.column_id = sys.check_constraints.parent_column_id"
                        ))
                    {
                        if (r.HasRows)
                        {
                            while (r.Read())
                            {
                                CheckConstraint ck = new CheckConstraint();
                                ck.Name = r.GetString(0);
                                ck.SchemaName = r.GetString(1);
                                ck.TableName = r.GetString(2);
                                ck.ColumnName = r.GetString(3);
                                ck.Definition = r.GetString(4);
                                // Names are the keys, so of two constraints with the same name in
                                // different schemas the last one read is kept.
                                checkConstraintInfo[ck.Name] = ck;
                            }
                        }
                    }
                }
                // Returns null when the name is not cached.
                CheckConstraint info;
                checkConstraintInfo.TryGetValue(constraintName, out info);
                return info;
            }
        }

        #endregion Helpers
    }
}
