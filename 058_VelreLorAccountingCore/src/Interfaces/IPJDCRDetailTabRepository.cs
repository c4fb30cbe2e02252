using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJDCRDetailTabRepository extends IEnhancedRepository for use with PJDCRDetailTab object
    /// </summary>
    public interface IPJDCRDetailTabRepository : IEnhancedRepository<PJDCRDetailTab, PJDCRDetailTabKey>
    {
        /// <summary>
        /// Returns the Field length for the given property.
        /// </summary>
        [System.Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);
        /// <summary>
        /// Not obsolete, unlike GetFieldLength; keep it when moving callers to GetFieldDef.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
