using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.CN
{
    /// <summary>
    /// Interface for querying the CNC_ACTIVE__CONTRACT_Thin and CNC_ACTIVE_Contract_By_Job_View table in the SUDA DB.
    /// </summary>
    public interface ICNCContractSQLRepository
    {
        /// <summary>
        /// Gets the by job.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>CNC_ACTIVE__CONTRACT_BY_JOB_VIEW</returns>
        IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job);

        /// <summary>
        /// Gets the contract.
        /// </summary>
        /// <param name="contract_id">The contract identifier.</param>
        /// <returns>CNC_ACTIVE__CONTRACT_BY_JOB_VIEW</returns>
        CNC_ACTIVE__CONTRACT_Thin GetContract(string contract_id);
    }
}
