/*
 * Database connection contract: test a connection for a server-type Guid, open an IDbConnection,
 * and read server, database and user names from a connection string.
 */
using System;
using System.Data;
using MelsaLor.Framework.Models;

namespace MelsaLor.Framework
{
    public interface IConnection
    {
        #region Public methods

        ConnectionStatus TestConnection(Guid serverType, string connectionString);

        IDbConnection OpenConnection(string connectionString);

        string GetDatabaseServer(string connectionString);

        string GetDatabaseName(string connectionString);

        string GetUserName(string connectionString);

        #endregion
    }
}
