using System.Collections.Generic;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SAGE_ENHANCED_CONSTRAINT_VIOLATION • Foreign Key exception https://www.microsoft.com/en-us/download/details.aspx?id=57036 </summary>
    /// <example>
    /// <code>
    /// SAGE ERROR 50002: Conflict with enhanced foreign key constraint “{ConstraintName}” on column “{ColumnName}” in table “{TableName}”.
    /// </code>
    /// </example>
    public class EnhancedConstraintViolationException : SQLException
    {
        #region Properties
        public string ConstraintName { get; set; }
        public string ColumnName { get; set; }
        public string TableName { get; set; }
        #endregion Properties
        /// <summary>
        /// Maps server error 50002 to an exception that carries the constraint, column and table.
        /// </summary>
        internal EnhancedConstraintViolationException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            Number = 50002;
            var envelope = new List<Parameter>();
            envelope.Add(new StringParameter("ConstraintName", "{ConstraintName}"));
            envelope.Add(new StringParameter("ColumnName", "{ColumnName}"));
            envelope.Add(new StringParameter("TableName", "{TableName}"));
            // The pattern uses typographic quotes, so the server must send those same characters
            // or nothing is extracted.
            SQLExceptionFactory.ParseExceptionString(
                "SAGE ERROR " + Number + ": Conflict with enhanced foreign key constraint “{ConstraintName}” on column “{ColumnName}” in table “{TableName}”.",
                    sqlX.Message, envelope);
            // Values are read by position, in the order the envelope entries were added.
            ConstraintName = envelope[0].Value;
            ColumnName = envelope[1].Value;
            TableName = envelope[2].Value;
        }
    }
}
