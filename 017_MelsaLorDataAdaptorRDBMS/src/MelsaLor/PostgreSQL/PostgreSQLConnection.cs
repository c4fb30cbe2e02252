/*
 * Checks and opens PostgreSQL connections through Npgsql, and reads the host, database and user
 * name from a connection string. TestConnection parses the database name first, then opens and
 * disposes a connection through OpenConnection. It turns the SQLSTATE code of any NpgsqlException
 * into a ConnectDBStatus. Each getter parses the string with its own
 * NpgsqlConnectionStringBuilder, and the class keeps no state between calls.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.PostgreSQL
{
    public class PostgreSQLConnection : IConnection
    {
        public PostgreSQLConnection() { }

        public ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            // Status starts as Connected and each failure path below overwrites it; the connection
            // string is echoed back unchanged.
            var result = new ConnectionStatus
            {
                Status = ConnectDBStatus.Connected,
                ConnectionString = connectionString
            };

            try
            {
                var database = GetDatabaseName(connectionString);

                // A string without a database name yields DatabaseNameNotFound before any server
                // is contacted.
                if (string.IsNullOrEmpty(database))
                {
                    result.Status = ConnectDBStatus.DatabaseNameNotFound;
                    return result;
                }

                // The connection is opened only to prove that it can be, and the using block
                // closes it straight away.
                using (var connection = OpenConnection(connectionString))
                {
                    result.Status = ConnectDBStatus.Connected;
                    return result;
                }
            }
            catch (NpgsqlException ex)
            {
                // The list of error codes is here: http://www.postgresql.org/docs/9.1/static/errcodes-appendix.html
                var connectDatabaseSpaceErrors = new List<string>
                {
                    "53000",
                    "53100",
                    "53200",
                    "53300",
                    "53400",
                    "54000",
                    "54001"
                };

                var connectDatabaseInvalidNameCode = "3D000";
                var connectDatabaseAccessErrors = new List<string>
                {
                    "28000",
                    "28P01"
                };
                
                // Codes are matched exactly against the lists above, in this order; an
                // NpgsqlException with any other code becomes ErrorConnectingDatabase.
                if (connectDatabaseSpaceErrors.Contains(ex.Code))
                {
                    result.Status = ConnectDBStatus.UnableContinueToConnectServerByFull;
                }
                else if (string.Equals(ex.Code, connectDatabaseInvalidNameCode))
                {
                    result.Status = ConnectDBStatus.DatabaseNameInValid;
                }
                else if (connectDatabaseAccessErrors.Contains(ex.Code))
                {
                    result.Status = ConnectDBStatus.InvalidConnection;
                }
                else
                {
                    result.Status = ConnectDBStatus.ErrorConnectingDatabase;
                }
            }
            catch
            {
                // Any exception that is not an NpgsqlException is reported as ErrorPort, including
                // an exception from a connection string the builder cannot parse.
                result.Status = ConnectDBStatus.ErrorPort;
            }

            return result;
        }

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must dispose it.
        /// </summary>
        public IDbConnection OpenConnection(string connectionString)
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        public string GetDatabaseServer(string connectionString)
        {
            var connectionStringBuilder = new NpgsqlConnectionStringBuilder(connectionString);
            return connectionStringBuilder.Host;
        }

        public string GetDatabaseName(string connectionString)
        {
            var connectionStringBuilder = new NpgsqlConnectionStringBuilder(connectionString);
            return connectionStringBuilder.Database;
        }

        public string GetUserName(string connectionString)
        {
            var connectionStringBuilder = new NpgsqlConnectionStringBuilder(connectionString);
            return connectionStringBuilder.UserName;
        }
    }
}
