/*
 * Tests, opens and parses MySQL connection strings behind the IConnection interface.
 * TestConnection first reads the database name from the string, then opens and at once disposes a
 * connection through OpenConnection, and turns any failure into a ConnectDBStatus value instead of
 * throwing. The three Get methods each parse the string afresh with MySqlConnectionStringBuilder
 * and return one part of it.
 */
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Collections.Generic;

namespace MelsaLor.MySQL
{
    public class MySQLConnection : IConnection
    {
        public ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            var connectionStatus = new ConnectionStatus()
            {
                Status = ConnectDBStatus.CONNECTION_STATUS_NORMAL,
                ConnectionString = connectionString
            };

            try
            {
                // Parsing happens inside the try, so a connection string the builder rejects ends
                // in the general catch below and reports INVALID_DB.
                string dbName = GetDatabaseName(connectionString);

                // Check the "Initial Catalog" to make sure the value is not empty.
                if (string.IsNullOrEmpty(dbName))
                {
                    connectionStatus.Status = ConnectDBStatus.CONNECTION_STATUS_MISSING_INITIAL_CATALOG;
                    return connectionStatus;
                }

                // The connection is opened only to prove it can be; the using block disposes it
                // straight away.
                using (OpenConnection(connectionString)) { }

                connectionStatus.Status = ConnectDBStatus.CONNECTION_STATUS_NORMAL;
                return connectionStatus;
            }
            catch (MySqlException ex)
            {
                List<int> invalidServerNumbers = new List<int>() { 1042 };
                const int notAllowedConnectionErrorNumber = 1130;
                const int invalidServerNumber = 1045;
                var innerException = ex.InnerException as MySqlException;

                // 1042 is matched on the thrown exception itself, while 1130 and 1045 are matched
                // only on its inner MySqlException, and 1045 maps to INVALID_LOGIN; any other
                // number, or no inner MySqlException, falls through to INVALID_DB.
                if (invalidServerNumbers.Contains(ex.Number))
                {
                    connectionStatus.Status = ConnectDBStatus.CONNECTION_STATUS_INVALID_SERVER;
                }
                else if (innerException != null && innerException.Number == notAllowedConnectionErrorNumber)
                {
                    connectionStatus.Status = ConnectDBStatus.CONNECTION_STATUS_NOT_ALLOW_CONNECTION;
                }
                else if (innerException != null && innerException.Number == invalidServerNumber)
                {
                    connectionStatus.Status = ConnectDBStatus.CONNECTION_STATUS_INVALID_LOGIN;
                }
                else
                {
                    connectionStatus.Status = ConnectDBStatus.CONNECTION_STATUS_INVALID_DB;
                }

                return connectionStatus;
            }
            catch 
            {
                connectionStatus.Status = ConnectDBStatus.CONNECTION_STATUS_INVALID_DB;
                return connectionStatus;
            }
        }

        public IDbConnection OpenConnection(string connectionString)
        {
            // The caller owns the returned open connection and must dispose it; failures surface
            // as exceptions from Open.
            var connection = new MySqlConnection(connectionString);

            connection.Open();

            return connection;
        }

        public string GetDatabaseServer(string connectionString)
        {
            var builder = new MySqlConnectionStringBuilder(connectionString);
            return builder.Server;
        }

        public string GetDatabaseName(string connectionString)
        {
            var builder = new MySqlConnectionStringBuilder(connectionString);
            return builder.Database;
        }

        public string GetUserName(string connectionString)
        {
            var builder = new MySqlConnectionStringBuilder(connectionString);
            return builder.UserID;
        }
    }
}
