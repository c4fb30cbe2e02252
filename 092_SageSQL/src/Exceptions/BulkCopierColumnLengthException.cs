using System;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by LPBC</summary>
    /// <example>
    /// <code>
    /// String data, right truncation: length 100 buffer 93
    /// A Nine Month Chronicle
    /// </code>
    /// </example>
    public class BulkCopierColumnLengthException : SQLException
    {
        /// <summary>
        /// Has no command, so the base gets null for it and keeps the connection instead.
        /// </summary>
        internal BulkCopierColumnLengthException(SqlException sqlX, Connection connection)
            : base(sqlX, null, connection) { }
    }
}
