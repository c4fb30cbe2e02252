/*
 * Turns a server error about an unknown Windows user or group into an exception with a rewritten,
 * user-facing message. Create parses the login from the message and strips any domain prefix to
 * get a bare user name. It then picks a workgroup-only explanation or one covering both domain and
 * workgroup. The constructor only stores the login and hands the message to the base.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Sage.SQL.Exceptions
{
    public class InvalidAccountNameException : SQLException
    {
        #region Properties
        public string LoginName { get; set; }
        /* 
         * Windows NT user or group 'DOMAIN\UserName' not found. Check the name again.
         */
        #endregion Properties
        internal InvalidAccountNameException(SqlException sqlX, string login, string message, Command command, Connection connection, Database database)
            : base(sqlX, message, command)
        {
            LoginName = login;
        }

        internal static InvalidAccountNameException Create(SqlException sqlX, Command command, Connection connection, Database database)
        {
            string login = string.Empty;
            
            var envelope = new List<Parameter>();
            // The pattern admits letters, digits, hyphen, space, underscore, dot, colon and
            // backslash, so a value such as DOMAIN\UserName is captured whole.
            envelope.Add(new StringParameter("LoginName", @"%s", @"[A-Za-z0-9\-\ _\.\:\\]+"));
            SQLExceptionFactory.ParseExceptionString(
                "Windows NT user or group '%s' not found. Check the name again.",
                sqlX.Message, envelope);
            login = envelope[0].Value;

            // On a machine not joined to a domain, the user domain name equals the machine name,
            // so differing names are taken as domain membership.
            bool isPartOfDomain = !System.Environment.UserDomainName.Equals(System.Environment.MachineName, StringComparison.OrdinalIgnoreCase);
            string searchTerm = login;
            // For example CORP\bob gives the search term bob; a name without a backslash is used
            // whole.
            if (login.Contains(@"\"))
            {
                searchTerm = login.Split('\\')[1];
            }
            string message = string.Format(
@"You cannot create this SQL Server login. The user name you specified ('{2}') does not exist.

To create a SQL Server login that uses Integrated Security, you must enter a valid Windows account login.

Enter a user name that is valid (with passwords synchronized) on all machines in the workgroup. The format of the login must be {0}\{1}.",
    connection.Database.Server.ServerName, searchTerm, login);

            // For domain members, the workgroup message built above is replaced by one that shows
            // both login formats.
            if (isPartOfDomain)
            {
                message = string.Format(
@"You cannot create this SQL Server login. The user name you specified ('{3}') does not exist.

To create a SQL Server login that uses Integrated Security, you must enter a valid Windows account login.

    • For domain-controlled environments, enter a valid domain user in the format {0}\{2}.

    • For workgroup environments, enter a user name that is valid (with passwords synchronized) on all machines in the workgroup. The format of the login must be {1}\{2}.", 
                        isPartOfDomain ? System.Environment.UserDomainName : "DomainName", 
                        connection.Database.Server.ServerName, 
                        searchTerm, login);
            }
        
            return new InvalidAccountNameException(sqlX, login, message, command, connection, database);
        }
    }
}
