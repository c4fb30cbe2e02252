/*
 * Reads contracts: GetContractsByJob lists the active contracts for a job, and GetContract loads
 * one contract by its id. The list call goes through the deadlock-retry helper with the stored
 * server and the connection's database. The single lookup uses the base class's
 * ExecuteInTransaction instead.
 */
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using Sage.BISQL;

namespace VelreLor.AccountingSQLRepositories
{
    public class CNCContractSQLRepository : SQLRepositoryBase, ICNCContractSQLRepository
    {
        private readonly ISQLConnection _sqlConnection;
        private readonly IServer _server;

        public CNCContractSQLRepository(ISQLConnection connection, IServer server) : base(connection, server)
        {
            _sqlConnection = connection;
            _server = server;
        }

        public IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job)
        {
            IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> output = null;
            Server_Extensions.UsingWithDeadLockRetryTransaction(_server, _sqlConnection.Database, transaction =>
            {
                // Skip 0 and take int.MaxValue return every matching row in one call, with no
                // paging.
                output = CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.SelectList_By_Job(transaction, job, 0, int.MaxValue);
            });
            return output;
        }

        public CNC_ACTIVE__CONTRACT_Thin GetContract(string contract_id)
        {
            return ExecuteInTransaction(transaction =>
            {
                return CNC_ACTIVE__CONTRACT_Thin.SelectOne_By_Contract(transaction, contract_id);
            });
        }
    }
}
