using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SQLDatabaseOwnershipChain.sql https://www.microsoft.com/en-us/download/details.aspx?id=57035 </summary>
    /// <example>
    /// <code>
    /// Device activation error.  The physical file name 'C:\Program Files\Microsoft SQL Server\MSSQL.1\MSSQL\Data\DUMMY_data.MDF' may be incorrect.
    /// </code>
    /// </example>
    public class DiskSpaceExhaustionException : SQLException
    {
        /// <summary>
        /// The caller supplies the message, since the server text names a file and not the lack of
        /// space.
        /// </summary>
        internal DiskSpaceExhaustionException(SqlException sqlX, string message, Command command)
            : base(sqlX, message, command) { }
    }
}
