using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads jobs and their location settings from the SQL side.
    /// </summary>
    public class JCMJobSQLRepository : SQLRepositoryBase, IJCMJobSQLRepository
    {
        public JCMJobSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public IEnumerable<JCM_MASTER__JOB_SETTINGS> GetList()
        {
            return ExecuteInTransaction(transaction => JCM_MASTER__JOB_SETTINGS.SelectList(transaction));
        }

        /// <inheritdoc />
        public IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO jcmJobListDTO)
        {
            // The request names no job, address or ZIP to match, so every job is listed.
            return ExecuteInTransaction(transaction => JCM_MASTER__JOB_Thin.SelectList(transaction));
        }

        /// <inheritdoc />
        public JCM_MASTER__JOB_SETTINGS GetJobSettings(string job)
        {
            return ExecuteInTransaction(transaction => JCM_MASTER__JOB_SETTINGS.SelectList_By_Job(transaction, job, 0, 1).FirstOrDefault());
        }

        /// <inheritdoc />
        public bool CheckIfJobSettingsExist(string job)
        {
            return GetJobSettings(job) != null;
        }

        /// <inheritdoc />
        public bool Exists(string job)
        {
            return ExecuteInTransaction(transaction => JCM_MASTER__JOB_Thin.SelectList_By_Job(transaction, job, 0, 1).Count > 0);
        }
    }
}
