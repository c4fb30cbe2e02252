using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Cost code list for PJF filtered by job, extra and the group cost code flag. The overload
    /// with take caps the number of rows returned, and GetFieldLength is generic and not obsolete.
    /// </summary>
    public interface IJCMCostCodeListForPJFRepository : IRepository<JCMCostCodeListForPJF, JCMCostCodeListForPJFKey>
    {
        /// <summary>
        /// Returns a list of Cost Codes for the given job, extra and group cost code flag
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="groupcostcode">Group Cost Code</param>
        /// <returns></returns>
        IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode);

        /// <summary>
        /// Returns a list of Cost Codes for the given job, extra and group cost code flag
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="groupcostcode">Group Cost Code</param>
        /// <param name="take">Number of records to take</param>
        /// <returns></returns>
        IEnumerable<JCMCostCodeListForPJF> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode, int take);

        /// <summary>
        /// GetFieldLength on JCMCostCodeListForPJF will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        ushort GetFieldLength<JCMCostCodeListForPJF>(string propertyName);
    }
}
