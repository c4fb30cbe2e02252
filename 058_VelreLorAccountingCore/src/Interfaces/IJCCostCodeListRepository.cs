using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Cost code list repository. CostCodeExistsForJob takes a single string key. The GT and LT
    /// queries return up to take rows strictly after or strictly before the starting key, which
    /// supports paging forward and back. Get takes a JCJobCostCodeKey and returns one record.
    /// </summary>
    public interface IJCCostCodeListRepository : IRepository
    {
        /// <summary>
        /// Retrieves all JCCostCodeList
        /// </summary>
        /// <returns>JCCostCodeList</returns>
        IEnumerable<JCCostCodeList> GetAllJCCostCodeList();

        /// <summary>
        /// Determines Whether a JobCostCode Exists
        /// </summary>
        /// <param name="key">key for jobcodecode list</param>
        /// <returns>true if the record exists</returns>
        bool CostCodeExistsForJob(string key);

        /// <summary>
        /// This function retrieves all of the cost code list record greater than the given starting key
        /// </summary>
        /// <param name="key">The JCJobCostCodeKey primary key value</param>
        /// <param name="take">The number of rows to return for pagination</param>
        /// <returns>The cost code list record list</returns>
        IEnumerable<JCCostCodeList> GetAllJobCostCodesGTKey(JCJobCostCodeKey key, int take);

        /// <summary>
        /// This function retrieves all of the cost code list records less than the given starting key
        /// </summary>
        /// <param name="key">The JCJobCostCodeKey primary key value</param>
        /// <param name="take">The number of rows to return for pagination</param>
        /// <returns>A list of cost code list records</returns>
        IEnumerable<JCCostCodeList> GetAllJobCostCodesLTKey(JCJobCostCodeKey key, int take);

        /// <summary>
        /// This function will retrieve a list of job cost codes
        /// </summary>
        /// <param name="job">Job to retrieve</param>
        /// <param name="extra">Extra to retrieve</param>
        /// <returns>A list of job cost codes</returns>
        IEnumerable<JCCostCodeList> GetJCCostCodeListByJobandExtra(string job, string extra);

        /// <summary>
        /// This function retrieves a coss code list record given a key
        /// </summary>
        /// <param name="key">The JCCostCodeListKey primary key value</param>
        /// <returns>The cost code list record</returns>
        JCCostCodeList Get(JCJobCostCodeKey key);
    }
}
