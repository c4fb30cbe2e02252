using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Category list repository with paging in both directions. The GT and LT queries return up to
    /// take rows strictly after or strictly before the given key, so passing the last or first key
    /// of a page moves forward or back without repeating a row.
    /// </summary>
    public interface IJCCategoryListRepository : IRepository
    {
        /// <summary>
        /// GetJCCategoryListByJobExtraCostCode on JCCategoryList will let the repo know what job, extra, and cost code to return
        /// </summary>
        /// <param name="job">Job for the category list record</param>
        /// <param name="extra">Extra for the category list record</param>
        /// <param name="costcode">Cost Code for the category list record</param>
        /// <returns>An IEnuremable list of category list records for a specific job, extra and cost code</returns>
        IEnumerable<JCCategoryList> GetJCCategoryListByJobExtraCostCode(string job, string extra, string costcode);

        /// <summary>
        /// Retrieves all JCCategoryList
        /// </summary>
        /// <returns>JCCategoryList</returns>
        IEnumerable<JCCategoryList> GetAllJCCategoryList();

        /// <summary>
        /// Retrieves a specific JCCategoryList
        /// </summary>
        /// <param name="key">key to JCCategoryList</param>
        /// <returns>JCCategoryList</returns>
        JCCategoryList Get(JCCategoryListKey key);

        /// <summary>
        /// This function retrieves all of the categorye list record greater than the given starting key
        /// </summary>
        /// <param name="key">The JCCategoryList primary key value</param>
        /// <param name="take">The number of rows to return for pagination</param>
        /// <returns>The category list record list</returns>
        IEnumerable<JCCategoryList> GetAllJCCategoryListGTKey(JCCategoryListKey key, int take);

        /// <summary>
        /// This function retrieves all of the category list records less than the given starting key
        /// </summary>
        /// <param name="key">The JCCategoryList primary key value</param>
        /// <param name="take">The number of rows to return for pagination</param>
        /// <returns>A list of category list records</returns>
        IEnumerable<JCCategoryList> GetAllJCCategoryListLTKey(JCCategoryListKey key, int take);
    }

}
