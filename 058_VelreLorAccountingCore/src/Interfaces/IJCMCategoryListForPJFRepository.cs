using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Category list for PJF filtered by job, extra and cost code; the limit overload caps the
    /// number of rows returned, and GetFieldLength is generic and not obsolete.
    /// </summary>
    public interface IJCMCategoryListForPJFRepository : IRepository<JCMCategoryListForPJF, JCMCategoryListForPJFKey>
    {
        /// <summary>
        /// Returns a list of Categories for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <returns></returns>
        IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode);

        /// <summary>
        /// Returns a list of Categories for the given job, extra and costCode
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <param name="limit">The number of records to return</param>
        /// <returns></returns>
        IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int limit);

        /// <summary>
        /// GetFieldLength on JCMCategoryListForPJF will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        ushort GetFieldLength<JCMCategoryListForPJF>(string propertyName);
    }
}
