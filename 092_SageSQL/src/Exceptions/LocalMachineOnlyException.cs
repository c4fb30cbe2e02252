using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by LocalMachineOnlyLogon • Local machine only logon https://www.microsoft.com/en-us/download/details.aspx?id=57019 </summary>
    /// <example>
    /// <code>
    /// SAGE ERROR 50006: Local Machine Only Logon
    /// </code>
    /// </example>
    public class LocalMachineOnlyException : SQLException
    {
        /// <summary>
        /// A fixed text explains the rule, since the server message only names the logon check.
        /// </summary>
        internal LocalMachineOnlyException(SqlException sqlX, Command command)
            : base(sqlX, "Members of the sysadmin server role can only connect to this server from the server machine.", command)
        {
            // Sets the number after the base has run, so 50006 is always the final value.
            Number = 50006;
        }
    }
}
