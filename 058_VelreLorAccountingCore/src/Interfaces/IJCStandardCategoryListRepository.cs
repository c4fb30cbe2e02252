using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCStandardCategoryListRepository extends IRepository for use with JCStandardCategoryList object
    /// <remarks>
    /// This Repository has custom methods for working with Standard Categories and their List view.
    /// </remarks>
    /// </summary>
    public interface IJCStandardCategoryListRepository : IRepository
    {
        /// <summary>
        /// Returns a list of standard categories with an unlimited take.
        ///</summary>
        IEnumerable<JCStandardCategoryList> GetAllStandardCategories();

        /// <summary>
        /// Returns a list of standard categories with an option to restrict the number of rows back (take). This is not 
        /// an exact count of rows, ROWNUM() is relational to a set of rows joining RetainOrder with default LsOrders of subsets.
        /// Because the key could be either in this list or in the margin, this query returns records GREATER THAN a key.
        /// <remarks>
        /// This overload is primarily used by the MFAE during the initial LIST scroll.
        /// Since the MFAE has to deal with the margin, it doesn't really matter where the base key is positioned, so positioned it for GT.
        /// Popup lists don't care about the margin, and will page from this top half as you scroll
        /// so it was neccessary to provide a method that allows for LT.
        /// </remarks>
        ///</summary>
        IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListGTKey(string key, int take);


        /// <summary>
        /// Returns a list of standard categories with an option to restrict the number of rows back (take). This is not 
        /// an exact count of rows, ROWNUM() is relational to a set of rows joining RetainOrder with default LsOrders of subsets.
        /// Because the key could be either in this list or in the margin, this query returns records LESS THAN a key.
        /// <remarks>
        /// This overload is primarily used by the MFAE during the initial LIST scroll.
        /// Since the MFAE has to deal with the margin, it doesn't really matter where the base key is positioned, so positioned it for GT.
        /// Popup lists don't care about the margin, and will page from this top half as you scroll
        /// so it was neccessary to provide a method that allows for LT.
        /// </remarks>
        ///</summary>
        IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListLTKey(string key, int take);
    }
}
