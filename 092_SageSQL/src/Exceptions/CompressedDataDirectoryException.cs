using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SQLAccountDenied.sql https://www.microsoft.com/en-us/download/details.aspx?id=57033 </summary>
    /// <example>
    /// <code>
    /// Msg 5117, Level 16, State 1, Line 1
    /// Unable to open the physical file "C:\SampleData\1100\SampleCompany_1100\250000.003\SampleCompany_250000.003_sa_SYSDATA.mdf". 
    /// Operating system error 5: "5(Access is denied.)".
    /// Msg 1802, Level 16, State 1, Line 1
    /// CREATE DATABASE failed. Some file names listed could not be created. 
    /// Check related errors.
    /// </code>
    /// </example>
    public class CompressedDataDirectoryException : SQLException
    {
        /// <summary>
        /// A fixed text replaces the server message, since the failure shows up as file-open and
        /// CREATE DATABASE errors and not as its real cause.
        /// </summary>
        internal CompressedDataDirectoryException(SqlException sqlX, Command command)
            : base(sqlX, "SQL Databases cannot be created in compressed directories.", command) { }

        public string ApplicationName { get; set; }
    }
}
