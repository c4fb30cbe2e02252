/*
 * Checks whether a SQL Server connection string can be used and reads individual parts of it.
 * TestConnection first reads the database name with GetDatabaseName. It then opens and at once
 * disposes a connection through the virtual OpenConnection, and turns the outcome or any thrown
 * error into a ConnectDBStatus on the returned ConnectionStatus. The three getters each parse the
 * string afresh with SqlConnectionStringBuilder, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

namespace MelsaLor.SQL
{
    public class SQLConnection : IConnection
    {
        public SQLConnection() { }

        public virtual ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            // Status starts as Other and the input string is echoed back unchanged, so the caller
            // can tell which string the result belongs to.
            ConnectionStatus connectionStatus = new ConnectionStatus { Status = ConnectDBStatus.Other, ConnectionString = connectionString };
            try
            {
                // A string without an Initial Catalog yields an empty name, so the check stops
                // here with NoDatabase and never contacts a server.
                var dbName = this.GetDatabaseName(connectionString);
                if (string.IsNullOrEmpty(dbName))
                {
                    connectionStatus.Status = ConnectDBStatus.NoDatabase;
                    return connectionStatus;
                }

                // The connection is opened only to prove that it works; the using block closes it
                // before the status is returned.
                using (IDbConnection connection = this.OpenConnection(connectionString))
                {
                    connectionStatus.Status = ConnectDBStatus.Connected;
                    return connectionStatus;
                }
            }
            catch (SqlException e)
            {
                List<int> serverNotExistOrNotAccessibleErrorLst = new List<int> { 2, 40, 53, 233};
                int loginFailedErrorNumber = 18456;
                int databaseNotExistErrorNumber = 4060;
                // Error numbers are matched against the locals named above, and any other
                // SqlException number falls through to Other.
                if (serverNotExistOrNotAccessibleErrorLst.Contains(e.Number))
                {
                    connectionStatus.Status = ConnectDBStatus.ServerNotExistOrNotAccessible;
                }
                else if (e.Number == loginFailedErrorNumber)
                {
                    connectionStatus.Status = ConnectDBStatus.InvalidAccount;
                }
                else if (e.Number == databaseNotExistErrorNumber)
                {
                    connectionStatus.Status = ConnectDBStatus.DatabaseNotExist;
                }
                else
                {
                    connectionStatus.Status = ConnectDBStatus.Other;
                }                

            }
            catch
            {
                // Non-SQL failures end here and report Other instead of throwing; an example is
                // the ArgumentException SqlConnectionStringBuilder raises for a malformed string.
                connectionStatus.Status = ConnectDBStatus.Other;
            }

            return connectionStatus;
        }

        /// <summary>
        /// Returns an already opened connection that the caller owns and must dispose; opening
        /// errors propagate, and TestConnection relies on that to classify failures.
        /// </summary>
        public virtual IDbConnection OpenConnection(string connectionString)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();

            return connection;
        }

        public string GetDatabaseServer(string connectionString)
        {
            // Each getter re-parses the string; a missing keyword yields an empty string and a
            // malformed string throws ArgumentException.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            return builder.DataSource;
        }

        public string GetDatabaseName(string connectionString)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            return builder.InitialCatalog;
        }

        public string GetUserName(string connectionString)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
            return builder.UserID;
        }
    }
}
