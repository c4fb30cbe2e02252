/*
 * Runs one named stored procedure inside a transaction on a database chosen by the request. The
 * server, database, connection, transaction and command are opened in a nested using chain and
 * disposed in reverse order when the method exits. A SqlException is logged and rethrown.
 */
using Sage.BISQL;
using VelreLor.WorkerEngineJobs.Logging;
using VelreLor.WorkerEngineJobs.Common;
using VelreLor.WorkerEngineJobs.JobRequestParams;
using Sage.SQL;
using Sage.Threading.Tasks;
using System.Data.SqlClient;

namespace VelreLor.WorkerEngineJobs.Jobs
{
    public class ExecuteStoredProcedureJob : BaseJob
    {
        public void ExecuteStoredProcedure(StoredProcedureExecutionRequestParams request)
        {
            // The server comes from GetServerForTrendingScheduler, keyed by DatabaseInsance;
            // Database then picks the database on that server.
            using (Server server = Sage.BISQL.SecuredAccounts.SecuredAccountManager.GetServerForTrendingScheduler(request.DatabaseInsance))
            using (Database db = server.GetDatabase(request.Database))
            using (Connection conn = db.CreateConnection())
            using (Transaction tx = conn.BeginTransaction())
            using (Command cmd = tx.CreateCommand())
            {
                try
                {
                    // Null is passed in place of parameter values, and no result set is read.
                    int rowsEffected = cmd.ExecuteStoredProcedure_NoResultSet(request.StoredProcedureName, null);

                    // A -1 result is only logged and not thrown, so the caller sees the job
                    // succeed.
                    if ( rowsEffected == -1 )
                    {
                        MobileDashboardEventSource.Log.Error("ExecuteStoredProcedureJob", "ExecuteStoredProcedure", "Failed to execute storied procedure with unknown error.");
                    }
                }
                catch (SqlException sqlEx)
                {
                    // A SqlException is logged and rethrown, so the commit below is skipped and
                    // the transaction is not committed.
                    MobileDashboardEventSource.Log.Error(
                        "ExecuteStoredProcedureJob",
                        "ExecuteStoredProcedure", 
                        "Execute Stored Procedure failed with: " + sqlEx.ToString()
                    );
                    throw;
                }
                // This commit runs on the success path and the logged -1 result path.
                tx.Commit();
            }
        }
    }
}
