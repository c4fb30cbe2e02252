using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJCommitmentCoRepository extends IEnhancedRepository for use with PJCommitmentCo object
    /// </summary>
    public interface IPJCommitmentCoRepository : IEnhancedRepository<PJCommitmentCo, PJCommitmentCoKey>
    {
        /// <summary>
        /// Looks the commitment change order up by a double index instead of its key type.
        /// </summary>
        PJCommitmentCo Get(double key);
        /// <summary>
        /// Removes the commitment change order with the given double index.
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
