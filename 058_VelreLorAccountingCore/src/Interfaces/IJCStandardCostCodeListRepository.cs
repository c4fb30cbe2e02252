using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCStandardCostCodeListRepository extends IRepository for use with JCStandardCostCodeList object
    /// <remarks>
    /// This Repository has custom methods for working with Standard Cost Codes and their List view.
    /// </remarks>
    /// </summary>
    public interface IJCStandardCostCodeListRepository : IRepository
    {
        /// <summary>
        /// Returns a list of standard cost codes with an unlimited take.
        ///</summary>
        IEnumerable<JCStandardCostCodeList> GetAllStandardCostCodes();

        /// <summary>
        /// Returns a list of standard cost codes with an option to restrict the number of rows back (take). This is not 
        /// an exact count of rows, ROWNUM() is relational to a set of rows joining RetainOrder with default LsOrders of subsets.
        /// Because the key could be either in this list or in the margin, this query returns records GREATER THAN a key.
        /// <remarks>
        /// This overload is primarily used by the MFAE during the initial LIST scroll.
        /// Since the MFAE has to deal with the margin, it doesn't really matter where the base key is positioned, so positioned it for GT.
        /// Popup lists don't care about the margin, and will page from this top half as you scroll
        /// so it was neccessary to provide a method that allows for LT.
        /// </remarks>
        ///</summary>
        IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListGTKey(string key, int take);


        /// <summary>
        /// Returns a list of standard cost codes with an option to restrict the number of rows back (take). This is not 
        /// an exact count of rows, ROWNUM() is relational to a set of rows joining RetainOrder with default LsOrders of subsets.
        /// Because the key could be either in this list or in the margin, this query returns records LESS THAN a key.
        /// <remarks>
        /// This overload is primarily used by the MFAE during the initial LIST scroll.
        /// Since the MFAE has to deal with the margin, it doesn't really matter where the base key is positioned, so positioned it for GT.
        /// Popup lists don't care about the margin, and will page from this top half as you scroll
        /// so it was neccessary to provide a method that allows for LT.
        /// </remarks>
        ///</summary>
        IEnumerable<JCStandardCostCodeList> GetAllJCStandardCostCodeListLTKey(string key, int take);
    }
}
