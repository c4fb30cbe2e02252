/*
 * Opens Oracle connections through the managed client and reads details from them. TestConnection
 * opens and disposes a connection, then maps any Oracle error number to a connection status
 * instead of throwing. TestConnection and GetDatabaseName both go through the virtual
 * OpenConnection, so an override changes how both connect. GetDatabaseServer and GetUserName only
 * parse the string. On 12.x servers the connection string returned in the status is extended.
 */
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using System.Transactions;
using OracleClientConnection = Oracle.ManagedDataAccess.Client.OracleConnection;

namespace MelsaLor.Oracle
{
    public class OracleConnection : IConnection
    {
        public virtual ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            // The status starts as Disconnected with the caller's string; that is what comes back
            // from every failure path that is not mapped.
            var status = new ConnectionStatus { Status = ConnectDBStatus.Disconnected, ConnectionString = connectionString };
            try
            {
                using (var connection = OpenConnection(connectionString))
                {
                    status.Status = ConnectDBStatus.Connected;
                    // The open connection is needed here because the server version decides
                    // whether the string is extended.
                    status.ConnectionString = TrimServiceNameFromOracle12c(connection, connectionString);
                    return status;
                }
            }
            catch (OracleException ex)
            {
                // Error numbers in this list report an unreachable server or database; any number
                // not matched here or below falls through to Disconnected.
                var cannotContact = new List<int> { 12154, 12170, 12514, 12541 };
                int wrongLoginInformation = 12505;
                // 01017 is a plain decimal literal equal to 1017, because a leading zero has no
                // meaning in C#.
                int wrongPasswordFormat = 01017;

                if (cannotContact.Contains(ex.Number))
                    status.Status = ConnectDBStatus.CannotContactServerOrDatabase;
                else if (ex.Number == wrongLoginInformation)
                    status.Status = ConnectDBStatus.WrongLoginInformation;
                else if (ex.Number == wrongPasswordFormat)
                    status.Status = ConnectDBStatus.WrongPasswordFormat;
                else
                    status.Status = ConnectDBStatus.Disconnected;
            }
            catch
            {
                // Exceptions other than OracleException are not inspected and also report
                // Disconnected.
                status.Status = ConnectDBStatus.Disconnected;
            }

            return status;
        }

        /// <summary>
        /// The connection comes back already open and the caller must dispose it; an Open failure
        /// propagates to the caller.
        /// </summary>
        public virtual IDbConnection OpenConnection(string connectionString)
        {
            var conn = new OracleClientConnection(connectionString);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Only parses the string, with no round trip to the server.
        /// </summary>
        public string GetDatabaseServer(string connectionString)
        {
            var connectionStringBuilder = new OracleConnectionStringBuilder(connectionString);
            return connectionStringBuilder.DataSource;
        }

        public string GetDatabaseName(string connectionString)
        {
            try
            {
                // Joins an ambient transaction if one exists. The scope is completed after the read,
                // so it only wraps the open.
                using (var s = new TransactionScope(TransactionScopeOption.Required))
                {
                    using (var conn = OpenConnection(connectionString) as OracleClientConnection)
                    {
                        var databaseName = conn.DatabaseName;
                        // The scope is completed before returning so that it does not roll back
                        // when disposed.
                        s.Complete();
                        return databaseName;
                    }
                }
            }
            catch
            {
                // Any failure while opening or reading yields an empty name rather than an
                // exception.
                return string.Empty;
            }
        }

        public string GetUserName(string connectionString)
        {
            var connectionStringBuilder = new OracleConnectionStringBuilder(connectionString);
            return connectionStringBuilder.UserID;
        }

        /*
        * Oracle 12c servers: the PDBNAME of the seed pluggable database is appended to the connection string.
        */
        private string TrimServiceNameFromOracle12c(IDbConnection connection, string connectionString)
        {
            try
            {
                // A version such as "12.2.0.1.0" matches. Any exception here, including a failed
                // cast, is swallowed, and the unchanged string is returned.
                if (((OracleClientConnection)connection).ServerVersion.StartsWith("12"))
                {
                    char[] separator = { ';' };
                    // Trailing semicolons are removed first so that appending cannot produce ";;",
                    // e.g. "Data Source=X;User Id=U;" becomes "Data Source=X;User
                    // Id=U;PDBNAME=PDB$SEED".
                    connectionString = connectionString.TrimEnd(separator.ToArray());
                    return $"{connectionString};PDBNAME=PDB$SEED";
                }
            }
            catch
            {
                // Ignore error
            }

            return connectionString;
        }
    }   
}
