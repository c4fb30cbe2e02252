/*
 * Queries job cost codes through ExecuteInTransaction. It lists the cost codes under a job and
 * extra, or tests whether one cost code exists under them.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads job cost codes from the SQL side.
    /// </summary>
    public class JCMCostCodeSQLRepository : SQLRepositoryBase, IJCMCostCodeSQLRepository
    {
        public JCMCostCodeSQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public IEnumerable<JCM_MASTER__COST_CODE_Thin> GetListByJobIdAndExtra(JCMCostCodeListForPJFDTO request)
        {
            // As in the category lookups, a null Extra is sent as an empty string.
            return ExecuteInTransaction(transaction => JCM_MASTER__COST_CODE_Thin.SelectList_By_Job_Extra(transaction, request.Job, request.Extra ?? string.Empty));
        }

        /// <inheritdoc />
        public bool CheckIfJobExtraCostCodeExists(JCJobDTO jobDTO)
        {
            // Returns true when the single-row lookup on job, extra and cost code returns any row,
            // and false when nothing matches.
            return ExecuteInTransaction(transaction => JCM_MASTER__COST_CODE_Thin.SelectOne_By_Job_Extra_Cost_Code(transaction, jobDTO.Job, jobDTO.Extra ?? string.Empty, jobDTO.CostCode) != null);
        }
    }
}
