using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SQLAccountDenied.sql https://www.microsoft.com/en-us/download/details.aspx?id=57033 </summary>
    /// <example>
    /// <code>
    /// SAGE ERROR 50001: CRITICAL_DATA is locked
    /// </code>
    /// </example>
    public class CriticalDataLockedException : SQLException
    {
        internal CriticalDataLockedException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            // Only the number is set; the message is the server text passed to the base.
            Number = 50001;
        }
    }
}
