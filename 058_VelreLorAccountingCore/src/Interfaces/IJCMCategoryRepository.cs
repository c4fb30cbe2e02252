using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Enhanced category repository with queries by job, extra and cost code; the overload with a
    /// limit caps the number of records returned.
    /// </summary>
    public interface IJCMCategoryRepository : IEnhancedRepository<JCMCategory, JCMCategoryKey>
    {
        /// <summary>
        /// Returns a list of Categories for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <returns></returns>
        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode);

        /// <summary>
        /// Returns a list of Categories for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <param name="limit">The number of records to return</param>
        /// <returns></returns>
        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int limit);

    }
}
