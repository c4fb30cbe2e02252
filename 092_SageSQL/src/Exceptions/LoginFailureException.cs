/*
 * Builds a login or connection failure exception whose message adds a diagnosis chosen by the
 * SqlException number. Create parses the login name from the server message and falls back to the
 * server's configured user name. For connection-level errors on a remote server it lists the
 * instances, resolves the name and pings it. On a local server it checks the SQL Server and
 * Browser services and may start them. Other listed numbers get fixed advice, and unlisted numbers
 * leave the added message empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using Serv = Sage.SQL.Server;

namespace Sage.SQL.Exceptions
{
    /// <summary>True if thrown by the SQL Server</summary>
    /// <example>
    /// <code>
    /// Login failed for user 'UserName'
    /// </code>
    /// </example>
    public class LoginFailureException : SQLException
    {
        #region Properties
        public string Login { get; protected set; }
        #endregion Properties
        internal LoginFailureException(SqlException sqlX, string login, string message, Command command, Connection connection, Database database)
            : base(sqlX, message, command, connection, database)
        {
            Login = login;
        }

        internal static LoginFailureException Create(SqlException sqlX, Command command, Connection connection, Database database)
        {
            string msLogin = null;
            string message = string.Empty;

            var envelope = new List<Parameter>();
            envelope.Add(new StringParameter("Login"));
            SQLExceptionFactory.ParseExceptionString("Login failed for user '%.*ls'", sqlX.Message, envelope);
            msLogin = envelope[0].Value;
            // An empty or null parsed login falls back to the server's user name, but only when
            // one is set.
            if (string.IsNullOrEmpty(msLogin) && !string.IsNullOrEmpty(database.Server.UserName))
            {
                msLogin = database.Server.UserName;
            }

            // message starts empty and each case appends to it, so the final text holds only what
            // the matching case added.
            switch (sqlX.Number)
            {
                case -2146893019: // SSL Handshake fail message
                    message += "SSL Provider Error 0: The certificate chain was issued by an authority that is not trusted." +
                        "\r\n\r\nUncheck the Encrypt communication in Database Administration or ensure that the <TrustServerCertificate> flag is set to true in the ConnectionSettings.xml file.";
                    break;
                case -1:
                case 2:
                case 53:
                case 1214:
                case 10013:
                case 10061: // Potentially an IPv6 issue
                case 20476:
                case 1225: // Cannot connect to db [%.*ls] at server [%.*ls]. 
                case 10060: // A connection attempt failed because the connected party did not properly respond after a period of time, or established connection failed because connected host has failed to respond
                {
                    // A remote server is diagnosed over the network; a local one through its
                    // Windows services.
                    if (!database.Server.IsServerLocal())
                    {
                        // Failures while enumerating instances are swallowed so that the DNS and
                        // ping checks below still run.
                        try
                        {
                            string host = database.Server.ServerName;
                            List<string> hosts = Serv.EnumerateRemoteSQLServers(host);
                            // DataSource is matched against the enumerated names. For example, a
                            // list holding only SQLEXPRESS and a DataSource of PROD gives the
                            // "does not have" text, with the list shown one name per line.
                            if (!hosts.Contains(database.Server.DataSource))
                            {
                                message += string.Format(
@"The remote machine ""{0}"" does not have a SQL Server instance named ""{1}"".
Current installed SQL Server instances are:
{2}
"         , host, database.Server.DataSource, string.Join("\n", hosts.ToArray()));
                            }
                            else
                            {
                                message += string.Format(
@"The remote machine ""{0}"" does have a SQL Server instance named ""{1}"".
"                            , host, database.Server.DataSource);
                            }
                        }
                        catch (Exception) { }

                        try
                        {
                            // Name resolution runs first; if it throws SocketException, the ping
                            // is skipped and the DNS text is appended instead.
                            Dns.GetHostEntry(database.Server.ServerName);
                            using (Ping ping = new Ping())
                            {
                                try
                                {
                                    PingReply response = ping.Send(database.Server.ServerName);

                                    // A successful ping means the machine answers, so the failure
                                    // is put down to a firewall; any other status is shown as
                                    // text.
                                    if (response.Status.Equals(IPStatus.Success))
                                    {
                                        message += "Connection to the remote machine running Microsoft SQL Server failed, although the machine exists. Check your firewall settings.";
                                    }
                                    else
                                    {
                                        message += string.Format(
@"Connection to the remote machine running Microsoft SQL Server failed. No machine was detected. Check the machine name and your firewall settings.

ICMP Ping response: {0}.",
                                    response.Status.ToString());
                                    }
                                }
                                catch (PingException pingX)
                                {
                                    message += string.Format(
@"Connection to the remote machine “{0}” failed.

ICMP ping response: {1}",
                                        database.Server.ServerName,
                                        pingX.ToString());
                                }

                            }
                        }
                        catch (SocketException sockX)
                        {
                            message += string.Format(
@"Connection to the remote machine “{0}” failed.

DNS hostname resolution failed.

DNS response: {1}",
                                database.Server.ServerName,
                                sockX.Message);
                        }
                    }
                    else if (!database.Server.IsValidLocalSQLService())
                    {
                        // The local checks go in order and stop at the first that fails: unknown
                        // service name, then a stopped SQL Server service, then a stopped Browser
                        // service.
                        message += string.Format("There is no SQL Server service named “{0}” running on this machine.",
                            database.Server.ServiceName);
                    }
                    else if (!database.Server.IsLocalSQLServiceRunning())
                    {
                        // Building the exception starts the service as a side effect, which is why
                        // the message asks the user to try again.
                        database.Server.StartLocalSQLService();
                        message += "The SQL Server service was not running on the local server, so it was started for you. Try connecting again.";
                    }
                    else if (!Serv.IsLocalSQLBrowserServiceRunning())
                    {
                        Serv.StartLocalSQLBrowserService();
                        message += "The SQL Server Browser service was not running on the local server, so it was started for you. Try connecting again.";
                    }
                    else
                    {
                        message += "The SQL Server Browser service is running on the local server, but the local connection failed.";
                    }
                }
                break;
                // Both numbers get the same text about a wrong user name or password.
                case 233:
                case 18456:
                    message += "For logging in to the SQL Server, you have entered an incorrect user name or password.";
                break;
                case 10054:
                   // All pooled connections are cleared so that a retry opens fresh ones instead
                   // of reusing connections the server has closed.
                   System.Data.SqlClient.SqlConnection.ClearAllPools();
                   message += "Microsoft SQL Server closed the active connection. This is usually an indication that SQL Server has been restarted. Try connecting again.";
                break;
                case 17892:
                    message += "This application is not allowed to connect to the server." +
                        "\r\n\r\nContact your Company Administrator.";
                break;
            }
            // msLogin can still be null or empty if neither the message nor the server supplied a
            // name.
            return new LoginFailureException(sqlX, msLogin, message, command, connection, database);
        }
    }
}
