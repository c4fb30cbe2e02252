/*
 * Tests, opens and parses MySQL connection strings through the MySql.Data client. TestConnection
 * first requires a database name in the string. It then opens and disposes a connection through
 * OpenConnection, and turns any failure into a ConnectDBStatus value. The three Get methods each
 * parse the string with MySqlConnectionStringBuilder and return one setting.
 */
namespace MelsaLor.MySQL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Framework;
    using Framework.Constants;
    using Framework.Models;
    using MySql.Data.MySqlClient;

    public class MySQLConnection : IConnection
    {
        public ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            ConnectionStatus status = new ConnectionStatus { Status = ConnectDBStatus.Error, ConnectionString = connectionString };
            try
            {
                var database = GetDatabaseName(connectionString);

                // A string without a database setting yields Fail with no network attempt. A
                // malformed string throws from the builder instead and ends in the generic catch
                // as UnableToConnect.
                if (string.IsNullOrEmpty(database))
                {
                    status.Status = ConnectDBStatus.Fail;
                    return status;
                }

                // The using block disposes the new connection as soon as Success is set, because
                // only the ability to open it is tested.
                using (OpenConnection(connectionString))
                {
                    status.Status = ConnectDBStatus.Success;
                    return status;
                }
            }
            catch (MySqlException e)
            {
                // Checks run in order. Outer number 1042 gives InvalidIpAddress. Otherwise an
                // inner MySqlException numbered 0 or 1045 gives UnableToLocateServer or
                // LogonFailed, and anything else gives UnableToConnect.
                List<int> arlong = new List<int>() { 1042 };
                int nServerNotFound = 0;
                int nLogonFailed = 1045;
                var inner = e.InnerException as MySqlException;
                if (arlong.Contains(e.Number))
                {
                    status.Status = ConnectDBStatus.InvalidIpAddress;
                }
                else if (inner != null && inner.Number == nServerNotFound)
                {
                    status.Status = ConnectDBStatus.UnableToLocateServer;
                }
                else if (inner != null && inner.Number == nLogonFailed)
                {
                    status.Status = ConnectDBStatus.LogonFailed;
                }
                else
                {
                    status.Status = ConnectDBStatus.UnableToConnect;
                }
            }
            catch
            {
                status.Status = ConnectDBStatus.UnableToConnect;
            }
            return status;
        }

        /// <summary>
        /// Returns an already opened connection that the caller owns and must dispose. Open throws
        /// when the connection can't be made, and TestConnection relies on that.
        /// </summary>
        public IDbConnection OpenConnection(string connectionString)
        {
            var result = new MySqlConnection(connectionString);
            result.Open();
            return result;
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
