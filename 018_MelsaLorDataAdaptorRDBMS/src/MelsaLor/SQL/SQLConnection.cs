/*
 * Checks whether a SQL Server connection string works and reads parts out of it. TestConnection
 * first reads the database name from the string and stops with MissingDBName if it is empty.
 * Otherwise it opens and disposes a connection through OpenConnection, which subclasses may
 * override. SQL errors raised while opening are sorted by their error number into a
 * ConnectDBStatus, and any other exception becomes FailedOther. The three getters each parse the
 * string afresh and keep no state.
 */
using MelsaLor.DataAdaptor.RDBMS;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MelsaLor.SQL
{
    public class SQLConnection : IConnection
    {
        public SQLConnection()
        {
        }

        /// <summary>
        /// Never throws: every path returns the same result object, with ConnectionString set to
        /// the input. A string the builder cannot parse throws inside the try and ends as
        /// FailedOther.
        /// </summary>
        public virtual ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            var result = new ConnectionStatus
            {
                Status = ConnectDBStatus.Connected,
                ConnectionString = connectionString
            };

            try
            {
                var dbName = GetDatabaseName(connectionString);

                // An unset Initial Catalog reads back as an empty string, so no connection is
                // tried when the string names no database.
                if (string.IsNullOrEmpty(dbName))
                {
                    result.Status = ConnectDBStatus.MissingDBName;
                    return result;
                }

                // Disposing the connection here closes it at once, since only the success of Open
                // matters.
                using (var conn = OpenConnection(connectionString))
                {
                    result.Status = ConnectDBStatus.Connected;
                    return result;
                }
            }
            catch (SqlException ex)
            {
                var loginFailedErrorMessages = new List<int>()
                {
                    18450,
                    18452,
                    18456,
                    18461,
                };

                var errInvalidDBName = 4060;
                var serverNotExistErrNumber = 53;

                // Only the error number decides the status. For example, Number 18456 gives
                // LoginFailed, while 40, which is in no list, gives FailedOther.
                if (loginFailedErrorMessages.Contains(ex.Number))
                {
                    result.Status = ConnectDBStatus.LoginFailed;
                }
                else if (ex.Number == errInvalidDBName)
                {
                    result.Status = ConnectDBStatus.InvalidDBName;
                }
                else if (ex.Number == serverNotExistErrNumber)
                {
                    result.Status = ConnectDBStatus.DBNotExist;
                }
                else
                {
                    result.Status = ConnectDBStatus.FailedOther;
                }
            }
            catch (Exception ex)
            {
                result.Status = ConnectDBStatus.FailedOther;
            }
            return result;
        }

        /// <summary>
        /// Returns an open connection that the caller owns and must dispose. A failed Open throws
        /// rather than returning null, which lets TestConnection classify the error.
        /// </summary>
        public virtual IDbConnection OpenConnection(string connectionString)
        {
            var connection = new SqlConnection(connectionString);
            connection.Open();

            return connection;
        }

        public string GetDatabaseServer(string connectionString)
        {
            var builder = new SqlConnectionStringBuilder(connectionString);

            return builder.DataSource;
        }

        public string GetDatabaseName(string connectionString)
        {
            var builder = new SqlConnectionStringBuilder(connectionString);

            return builder.InitialCatalog;
        }

        public string GetUserName(string connectionString)
        {
            var builder = new SqlConnectionStringBuilder(connectionString);

            return builder.UserID;
        }
    }
}
