using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SQLAccountDenied.sql https://www.microsoft.com/en-us/download/details.aspx?id=57033 </summary>
    /// <example>
    /// <code>
    /// SAGE ERROR 50001: SAGE ERROR 50003: SDF Reservation Violation
    /// </code>
    /// </example>
    public class ReservationViolationException : SQLException
    {
        internal ReservationViolationException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            // The number stays 50003 even though the sample text starts with a 50001 prefix as
            // well.
            Number = 50003;
        }
    }
}
