/*
 * Declares contract reads: the active contracts linked to a job, and whether a given contract
 * exists.
 */
using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.CN.Interfaces
{
    public interface ICNCContractSQLService
    {
        IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetContractsByJob(string job);

        bool CheckIfContractExists(string contract);
    }
}
