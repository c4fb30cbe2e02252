using System.Collections.Generic;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if connection resulted in exception</summary>
    /// <example>
    /// <code>
    /// Cannot insert explicit value for identity column in table 'Location' when IDENTITY_INSERT is set to OFF.
    /// </code>
    /// </example>
    public class IdentityInsertException : SQLException
    {
        #region Properties
        public string TableName { get; protected set; }
        #endregion Properties
        /// <summary>
        /// Extracts the table name from the server's identity-insert message.
        /// </summary>
        internal IdentityInsertException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            var envelope = new List<Parameter>();
            envelope.Add(new StringParameter("TableName"));
            SQLExceptionFactory.ParseExceptionString(
                "Cannot insert explicit value for identity column in table '%.*ls' when IDENTITY_INSERT is set to OFF.",
                    sqlX.Message, envelope);
            // Holds whatever the parser sets when the message does not match the pattern.
            TableName = envelope[0].Value;
        }
    }
}
