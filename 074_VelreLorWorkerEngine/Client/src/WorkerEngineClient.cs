using Hangfire;
using Hangfire.SqlServer;
using Sage.BISQL;
using Sage.PersistentStorage.Interfaces;
using System;
using System.Linq.Expressions;
using VelreLor.WorkerEngineClient.Interfaces;

namespace VelreLor.WorkerEngineClient
{
    /// <summary>
    /// Talks to the WorkerEngine through its Hangfire storage: the SageHangFire schema of the
    /// server's global configuration database, the same storage the service polls.
    /// </summary>
    public class WorkerEngineClient : IBackgroundOperation
    {
        private readonly IBackgroundJobClient _client;

        public WorkerEngineClient(IServer server)
        {
            string connectionString;
            using (var database = ((Sage.SQL.Server)server).GetConfigurationDatabase())
            {
                connectionString = database.ConnectionStringBuilder.ConnectionString;
            }
            var storage = new SqlServerStorage(connectionString, new SqlServerStorageOptions { SchemaName = HangFire.SQLSchemaName });
            _client = new BackgroundJobClient(storage);
        }

        public string QueueOperation(Expression<Action> operation)
        {
            return _client.Enqueue(operation);
        }

        public bool CancelOperation(string operationId)
        {
            return _client.Delete(operationId);
        }
    }
}
