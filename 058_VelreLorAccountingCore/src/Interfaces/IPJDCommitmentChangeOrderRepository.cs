using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJDCommitmentChangeOrderRepository extends IEnhancedRepository for use with PJDCommitmentChangeOrder object
    /// </summary>
    public interface IPJDCommitmentChangeOrderRepository : IEnhancedRepository<PJDCommitmentChangeOrder, PJDCommitmentChangeOrderKey>
    {
        /// <summary>
        /// Returns the last number as a double for the given index, which callers can use when
        /// numbering the next one.
        /// </summary>
        double GetLastCCONumberByCommitmentCOIndex(double commitmentIndex);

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
