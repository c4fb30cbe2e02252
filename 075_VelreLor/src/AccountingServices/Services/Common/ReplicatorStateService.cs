using System;
using Sage.BISQL;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingServices.Interfaces.Service.Common;

namespace VelreLor.AccountingServices.Services.Common
{
    /// <summary>
    /// Asks the SQL server's replicator whether the request's company database has finished its
    /// first replication, so its static data can be read.
    /// </summary>
    public class ReplicatorStateService : IReplicatorStateService
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        public ReplicatorStateService(ISQLConnection connection, IServer server)
        {
            _connection = connection;
            _server = server;
        }

        public bool IsReadyForStaticDataObservation()
        {
            if (!(_server is Server sqlServer))
            {
                throw new InvalidOperationException("Database connection could not be established.");
            }

            return sqlServer.IsReadyForStaticDataObservation(_connection.Database);
        }
    }
}
