/*
 * Wraps a server error numbered 50004 that refuses a connection to an application, and pulls the
 * application name, host and user out of the message text. The properties are filled from the
 * message only when it starts with the expected prefix; otherwise ApplicationName stays the
 * current process name and HostName and Login stay null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by SQLAccountDenied.sql https://www.microsoft.com/en-us/download/details.aspx?id=57033 </summary>
    /// <example>
    /// <code>
    /// SAGE ERROR 50004: The application '{ApplicationName}' is not allowed to connect to this server. Host: {HostName}   User: {User}
    /// </code>
    /// </example>
    public class ApplicationDeniedException : SQLException
    {
        internal ApplicationDeniedException(SqlException sqlX, Command command)
            : base(sqlX, command)
        {
            Number = 50004;
            // Default that stays when the message does not start with the expected prefix.
            ApplicationName = Process.GetCurrentProcess().ProcessName;

            if (sqlX.Message.StartsWith(string.Format("SAGE ERROR {0}:", Number)))
            {
                // Values are read back by position, so the order of these Add calls must match the
                // order of the placeholders in the pattern.
                var envelope = new List<Parameter>();
                envelope.Add(new StringParameter("ApplicationName", "{ApplicationName}"));
                envelope.Add(new StringParameter("HostName", "{HostName}"));
                envelope.Add(new StringParameter("User", "{User}"));
                SQLExceptionFactory.ParseExceptionString(
                    "SAGE ERROR " + Number + ": The application '{ApplicationName}'" +
                    " is not allowed to connect to this server. Host: {HostName}" +
                    "   User: {User}",
                        sqlX.Message, envelope);
                ApplicationName = envelope[0].Value;
                HostName = envelope[1].Value;
                Login = envelope[2].Value;
            }
        }

        #region Properties
        public string ApplicationName { get; set; }
        public string HostName { get; set; }
        public string Login { get; set; }
        #endregion Properties
    }
}
