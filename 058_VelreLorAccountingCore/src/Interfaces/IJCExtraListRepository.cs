using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Extra list repository. ExtraExistsForJob checks by job only. The GT and LT queries return up
    /// to take rows strictly after or strictly before the starting key for paging.
    /// GetJCExtraListByJob returns every extra for the job, and Get returns one by key.
    /// </summary>
    public interface IJCExtraListRepository : IRepository
    {
        /// <summary>
        /// Retrieves all JCExtraList
        /// </summary>
        /// <returns>JCExtraList</returns>
        IEnumerable<JCExtraList> GetAllJCExtraList();

        /// <summary>
        /// Determines Whether a JobExtra Exists
        /// </summary>
        /// <param name="job">job for jobextra list</param>
        /// <returns>true if the record exists</returns>
        bool ExtraExistsForJob(string job);

        /// <summary>
        /// This function retrieves a single JobExtraList give a JobExtraKey 
        /// </summary>
        /// <param name="key">The key for the JobExtraList</param>
        /// <returns>The JobExtraList record</returns>
        JCExtraList Get(JCJobExtraKey key);

        /// <summary>
        /// This function retrieves a list of extras given a job id
        /// </summary>
        /// <param name="job">The Job id for the extra list</param>
        /// <returns></returns>
        IEnumerable<JCExtraList> GetJCExtraListByJob(string job);

        /// <summary>
        /// This function retrieves all of the extra list record greater than the given starting key
        /// </summary>
        /// <param name="key">The JCJobExtraKey primary key value</param>
        /// <param name="take">The number of rows to return for pagination</param>
        /// <returns>The extra list record list</returns>
        IEnumerable<JCExtraList> GetAllJobExtrasGTKey(JCJobExtraKey key, int take);

        /// <summary>
        /// This function retrieves all of the extra list records less than the given starting key
        /// </summary>
        /// <param name="key">The JCJobExtraKey primary key value</param>
        /// <param name="take">The number of rows to return for pagination</param>
        /// <returns>A list of extra list records</returns>
        IEnumerable<JCExtraList> GetAllJobExtrasLTKey(JCJobExtraKey key, int take);
    }
}
