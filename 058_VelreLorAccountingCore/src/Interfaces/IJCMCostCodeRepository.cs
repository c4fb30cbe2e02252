using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Lists both IRepository and IEnhancedRepository for the same types, though the enhanced
    /// interface already extends the base one. Each query has a take overload that caps the number
    /// of rows returned for paging.
    /// </summary>
    public interface IJCMCostCodeRepository : IRepository<JCMCostCode, JCMCostCodeKey>, IEnhancedRepository<JCMCostCode, JCMCostCodeKey>
    {
        /// <summary>
        /// This function returns a list of JCMCostCode for the given job
        /// </summary>
        /// <param name="job">The job id</param>
        /// <returns>A list of JCMCostCodes</returns>
        IEnumerable<JCMCostCode> GetListByJob(string job);

        /// <summary>
        /// This function returns a list of JCMCostCode for the given job
        /// </summary>
        /// <param name="job">The job id</param>
        /// <param name="take">Number to take for pagination</param>
        /// <returns>A list of JCMCostCodes</returns>
        IEnumerable<JCMCostCode> GetListByJob(string job, int take);

        /// <summary>
        /// Returns a list of Cost Codes for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="groupcostcode">Group Cost Code</param>
        /// <returns></returns>
        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode);

        /// <summary>
        /// Returns a list of Cost Code for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="groupcostcode">Group Cost Code</param>
        /// <param name="take">Records to retreive</param>
        /// <returns></returns>
        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode, int take);
    }
}
