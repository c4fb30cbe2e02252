using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Category lists filtered by job and cost code, or by job, extra and cost code. Each query has
    /// an overload with a limit that caps the number of records returned; the overloads without a
    /// limit return every match.
    /// </summary>
    public interface IJCCategoryRepository : IRepository<JCCategory, JCCategoryKey>
    {
        /// <summary>
        /// Returns a list of Categories for the given job and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="costCode">Cost Code</param>
        /// <returns></returns>
        IEnumerable<JCCategory> GetListByJobAndCostCode(string job, string costCode);

        /// <summary>
        /// Returns a list of Categories for the given job and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="costCode">Cost Code</param>
        /// <param name="limit">The number of records to return</param>
        /// <returns></returns>
        IEnumerable<JCCategory> GetListByJobAndCostCode(string job, string costCode, int limit);

        /// <summary>
        /// Returns a list of Categories for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <returns></returns>
        IEnumerable<JCCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode);

        /// <summary>
        /// Returns a list of Categories for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <param name="limit">The number of records to return</param>
        /// <returns></returns>
        IEnumerable<JCCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int limit);
    }
}
