using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJCommitmentCoDetailRepository extends IEnhancedRepository for use with PJCommitmentCoDetail object
    /// </summary>
    public interface IPJCommitmentCoDetailRepository : IEnhancedRepository<PJCommitmentCoDetail, PJCommitmentCoDetailKey>
    {
        /// <summary>
        /// Looks the detail row up by a double index instead of PJCommitmentCoDetailKey.
        /// </summary>
        PJCommitmentCoDetail Get(double key);
        /// <summary>
        /// Removes the detail row with the given double index.
        /// </summary>
        void Remove(double key);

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
