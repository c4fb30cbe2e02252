using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Get takes a numeric field code and returns a TSCustomList, not the CtlCustomList type this
    /// repository is declared for.
    /// </summary>
    public interface ICtlCustomListRepository : IEnhancedRepository<CtlCustomList, CtlCustomListKey>
    {
        /// <summary>
        /// This function retrieves a particular CustomList entity given its fieldCode
        /// </summary>
        /// <param name="fieldCode">The name of the custom field.</param>
        /// <returns>The CustomList entity</returns>
        TSCustomList Get(UInt16 fieldCode);
    }
}
