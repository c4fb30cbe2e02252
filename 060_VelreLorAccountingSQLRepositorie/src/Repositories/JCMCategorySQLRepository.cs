/*
 * Queries job cost categories through ExecuteInTransaction. It either lists the categories under a
 * job, extra and cost code, or tests whether one category exists there.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using Sage.PersistentStorage.Interfaces;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads job cost categories from the SQL side.
    /// </summary>
    public class JCMCategorySQLRepository : SQLRepositoryBase, IJCMCategorySQLRepository
    {
        public JCMCategorySQLRepository(ISQLConnection connection, IServer server) : base(connection, server) { }

        /// <inheritdoc />
        public IEnumerable<JCM_MASTER__CATEGORY_Thin> GetListByJobIdExtraAndCostCode(string jobId, string extra, string costCode)
        {
            // A null extra is sent as an empty string, so a job with no extra is matched against a
            // blank extra. The job and cost code go through as given.
            return ExecuteInTransaction(transaction => JCM_MASTER__CATEGORY_Thin.SelectList_By_Job_Extra_Cost_Code(transaction, jobId, extra ?? string.Empty, costCode));
        }

        /// <inheritdoc />
        public bool CheckIfJobExtraCostCodeCategoryExists(JCJobDTO jobDTO)
        {
            // Runs a single-row lookup on job, extra, cost code and category, and any returned row
            // counts as true.
            return ExecuteInTransaction(transaction => JCM_MASTER__CATEGORY_Thin.SelectOne_By_Job_Extra_Cost_Code_Category(transaction, jobDTO.Job, jobDTO.Extra ?? string.Empty, jobDTO.CostCode, jobDTO.Category) != null);
        }
    }
}
