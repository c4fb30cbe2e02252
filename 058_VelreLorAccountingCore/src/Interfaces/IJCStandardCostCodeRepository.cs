using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCStandardCostCodeRepository extends IRepository for use with JCStandardCostCode object
    /// <remarks>
    /// This Repository has custom methods for working with Standard Cost Codes.
    /// </remarks>
    /// </summary>
    public interface IJCStandardCostCodeRepository : IRepository
    {
        /// <summary>
        /// Returns a standard cost code by Key.
        ///</summary>
        JCStandardCostCode Get(string key);

        /// <summary>
        /// Returns a list of all of the standard cost codes.
        ///</summary>
        IEnumerable<JCStandardCostCode> GetAllStandardCostCode();

        /// <summary>
        /// Inserts a standard cost code.
        ///</summary>
        void Add(JCStandardCostCode entity);

        /// <summary>
        /// Updates a standard cost code.
        ///</summary>
        void Update(JCStandardCostCode entity);

        /// <summary>
        /// Removes a standard cost code.
        ///</summary>
        void Remove(string key);

        /// <summary>
        /// Sets the specified standard category to null across all standard cost codes that use the specified standard category.
        /// </summary>
        void RemoveStandardCategoryFromAllStandardCostCodes(string standardCategory);
    }
}
