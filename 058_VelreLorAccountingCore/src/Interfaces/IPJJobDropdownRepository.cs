using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Paged and whole-table reads of job dropdown entries; GetByJCJob relies on the unique JCJob
    /// index, so it returns at most one entry.
    /// </summary>
    public interface IPJJobDropdownRepository : IRepository<PJJobDropdown, PJJobDropdownKey>
    {
        /// <summary>
        /// Get a number of <paramref name="take"/> records from the repository starting from the <paramref name="key"/>
        /// </summary>
        /// <param name="key"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        IEnumerable<PJJobDropdown> Get(PJJobDropdownKey key, int take);

        /// <summary>
        /// Get all job dropdown entities
        /// </summary>
        /// <returns></returns>
        IEnumerable<PJJobDropdown> Get();

        /// <summary>
        /// Get a number of <paramref name="take"/> job dropdown entities from the beginning
        /// </summary>
        /// <param name="take">The amount of entities to retrieve from the beginning</param>
        /// <returns></returns>
        IEnumerable<PJJobDropdown> Get(int take);

        /// <summary>
        /// Get a job dropdown entity by JCJob ID. There is a unique index on JCJobIndex so there will either be 0 or 1 entities returned
        /// </summary>
        /// <param name="jcJob">The JCJob value to search for</param>
        /// <returns></returns>
        PJJobDropdown GetByJCJob(string jcJob);
    }
}
