/*
 * Wraps a SqlException and its command without parsing anything; the base class holds all state.
 */
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    public class DataTruncationException : SQLException
    {
        internal DataTruncationException(SqlException sqlX, Command command) : base(sqlX, command) { }
    }
}
