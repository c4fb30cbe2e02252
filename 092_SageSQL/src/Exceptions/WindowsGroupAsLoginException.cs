using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SecurityAddLogin.sql https://www.microsoft.com/en-us/download/details.aspx?id=57020 </summary>
    /// <example>
    /// <code>
    /// SAGE ERROR 50005: This product does not support using Windows Groups for logins.
    /// </code>
    /// </example>
    public class WindowsGroupAsLoginException : SQLException
    {
        /// <summary>
        /// The fixed text repeats the server message without the "SAGE ERROR 50005:" prefix.
        /// </summary>
        internal WindowsGroupAsLoginException(SqlException sqlX, Command command)
            : base(sqlX, "This product does not support using Windows Groups for logins.", command)
        {
            Number = 50005;
        }
    }
}
