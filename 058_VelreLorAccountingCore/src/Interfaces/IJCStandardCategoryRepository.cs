using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCStandardCategoryRepository extends IRepository for use with JCStandardCategory object
    /// <remarks>
    /// This Repository has custom methods for working with Standard Categories.
    /// </remarks>
    /// </summary>
    public interface IJCStandardCategoryRepository : IRepository
    {
        /// <summary>
        /// Returns a standard category by Key.
        ///</summary>
        JCStandardCategory Get(string key);

        /// <summary>
        /// Returns a list of all of the standard categories.
        ///</summary>
        IEnumerable<JCStandardCategory> GetAllStandardCategory();

        /// <summary>
        /// Inserts a standard category.
        ///</summary>
        void Add(JCStandardCategory entity);

        /// <summary>
        /// Updates a standard category.
        ///</summary>
        void Update(JCStandardCategory entity);

        /// <summary>
        /// Removes a standard category.
        ///</summary>
        void Remove(string key);
    }
}
