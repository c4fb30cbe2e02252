using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SQLDatabaseOwnershipChain.sql https://www.microsoft.com/en-us/download/details.aspx?id=57035 </summary>
    /// <example>
    /// <code>
    /// SAGE ERROR 50007: %. Please check the error log for details.
    /// </code>
    /// </example>
    public class DatabaseIntegrityException : SQLException
    {
        /// <summary>
        /// The server text holds a free-form detail, so a fixed summary is used as the message.
        /// </summary>
        internal DatabaseIntegrityException(SqlException sqlX, Command command)
            : base(sqlX, "The integrity of the database cannot be ensured.", command)
        {
            // Sets the number after the base constructor has run, so this value wins over anything
            // the base set.
            Number = 50007;
        }
    }
}
