using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Standard cost codes, or the cost codes limited to a job and extra.
    /// </summary>
    public interface IJCMCostCodeSQLService
    {
        /// <summary>
        /// Get a list of cost codes
        /// </summary>
        /// <returns>A list of sequence of cost codes</returns>
        IEnumerable<JCMStandardCostCodeForList> GetList();

        /// <summary>
        /// Gets the list of standard cost codes by job and extra.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        IEnumerable<JCMCostCodeForList> GetListByJobAndExtra(JCMCostCodeListForPJFDTO request);
    }
}
