/*
 * Parses the column and the three-part table name out of a NOT NULL violation message into
 * separate properties.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if connection resulted in exception</summary>
    /// <example>
    /// <code>
    /// "Cannot insert the value NULL into column 'UserHistoryQualifier', table 'IxvafenERP_System_V99_00_00_000.dbo.SDFHistory'; column does not allow nulls."
    /// </code>
    /// </example>
    public class NullConstraintException : SQLException
    {
        internal NullConstraintException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            var envelope = new List<Parameter>();
            envelope.Add(new StringParameter("ColumnName", "%ls"));
            envelope.Add(new StringParameter("ObjectName", "%ls"));
            SQLExceptionFactory.ParseExceptionString(
                "Cannot insert the value NULL into column '%ls', table '%ls'; column does not allow nulls.",
                    sqlX.Message, envelope);

            // Index 0 holds the first %ls, the column, and index 1 the second, the qualified table
            // name.
            ColumnName = envelope[0].Value;
            // The table is split on dots as database.schema.table; for example 'Db.dbo.Hist' gives
            // DatabaseName Db, SchemaName dbo and TableName Hist.
            string[] tableQualified = envelope[1].Value.Split('.');
            DatabaseName = tableQualified[0];
            SchemaName = tableQualified[1];
            TableName = tableQualified[2];
        }
        #region Properties
        public string ColumnName { get; protected set; }
        public string DatabaseName { get; protected set; }
        public string SchemaName { get; protected set; }
        public string TableName { get; protected set; }
        #endregion Properties
    }
}
