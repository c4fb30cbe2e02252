/*
 * Checks whether a PostgreSQL connection string works and reads parts of it, using Npgsql.
 * TestConnection gets the database name through GetDatabaseName and rejects strings that lack one.
 * It then opens a connection with OpenConnection and disposes it at once. A PostgresException is
 * sorted by its SqlState, and any other exception becomes UnKnownError. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data;

using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;

using Npgsql;

namespace MelsaLor.PostgreSQL
{
    public class PostgreSQLConnection : IConnection
    {
        public PostgreSQLConnection()
        {
        }

        public ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            // Status starts as Success, so only the failure paths need to set it; ConnectionString
            // echoes the input back to the caller.
            var result = new ConnectionStatus { Status = ConnectDBStatus.Success, ConnectionString = connectionString };
            try
            {
                // A failure while parsing the string is not a PostgresException, so it reaches the
                // final catch and is reported as UnKnownError.
                var dbName = GetDatabaseName(connectionString);
                if (string.IsNullOrEmpty(dbName))
                {
                    result.Status = ConnectDBStatus.DBNameNotSpecifiedInConnectionString;
                    return result;
                }
                // The connection is opened only to prove the server accepts the string; the using
                // block closes it before the status is returned.
                using (OpenConnection(connectionString))
                {
                    result.Status = ConnectDBStatus.Success;
                    return result;
                }
            }
            catch (PostgresException ex)
            {
                var connectionStringInvalidCode = new List<string> { "57P01", "3D000", "28P01", "53300", "3D000", "28P01", "08006" };
                const string DatabaseNotFoundCode = "3D000";
                var databaseCodeNotExist = new List<string> { "08P01", "08006" };

                // The checks run top to bottom, and the first list that contains the SqlState sets
                // the status; a code found in none of them ends as UnKnownError.
                if (connectionStringInvalidCode.Contains(ex.SqlState))
                {
                    result.Status = ConnectDBStatus.ConnectionStringInvalid;
                }
                else if (ex.SqlState == DatabaseNotFoundCode)
                {
                    result.Status = ConnectDBStatus.DBNameNotExist;
                }
                else if (databaseCodeNotExist.Contains(ex.SqlState))
                {
                    result.Status = ConnectDBStatus.ConnectionDBNotExistInConnectionString;
                }
                else
                {
                    result.Status = ConnectDBStatus.UnKnownError;
                }
            }
            catch
            {
                result.Status = ConnectDBStatus.UnKnownError;
            }

            return result;
        }

        /// <summary>
        /// Returns a connection that is already open; the caller owns it and must dispose it. A
        /// failing Open throws, which is what TestConnection catches.
        /// </summary>
        public IDbConnection OpenConnection(string connectionString)
        {
            var conn = new NpgsqlConnection(connectionString);
            conn.Open();
            return conn;
        }

        public string GetDatabaseServer(string connectionString)
        {
            var builder = new NpgsqlConnectionStringBuilder(connectionString);
            return builder.Host;
        }

        public string GetDatabaseName(string connectionString)
        {
            var builder = new NpgsqlConnectionStringBuilder(connectionString);
            return builder.Database;
        }

        public string GetUserName(string connectionString)
        {
            var builder = new NpgsqlConnectionStringBuilder(connectionString);
            return builder.Username;
        }
    }
}
