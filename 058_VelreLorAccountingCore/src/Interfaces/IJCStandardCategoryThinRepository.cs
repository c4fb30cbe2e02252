using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCStandardCategoryThinRepository extends IEnhancedRepository for use with JCStandardCategoryThin object
    /// <remarks>
    /// This Repository has custom methods specifically for working with theThin data object.
    /// </remarks>
    /// </summary>
    public interface IJCStandardCategoryThinRepository : IEnhancedRepository<JCStandardCategoryThin, JCStandardCategoryThinKey>
    {
        /// <summary>
        /// Returns a list of StandardCategoryItemNumber values
        /// <remarks>
        /// Notice that there is no overload allowing a key be specified.
        /// This is because the result is meant to be appended to 
        /// an existing ObservableCollection. 
        /// </remarks>
        ///</summary>
        IEnumerable<JCStandardCategoryThin> GetAllStandardCategories();

        /// <summary>
        /// Returns the Field length for the given property.
        /// </summary>
        [System.Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);
        /// <summary>
        /// Not marked obsolete, unlike GetFieldLength above, so it stays the supported way to get a
        /// property's display text.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
