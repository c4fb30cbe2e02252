using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJDCommitmentChangeOrderDetailRepository extends IEnhancedRepository for use with PJDCommitmentChangeOrderDetail object
    /// </summary>
    public interface IPJDCommitmentChangeOrderDetailRepository : IEnhancedRepository<PJDCommitmentChangeOrderDetail, PJDCommitmentChangeOrderDetailKey>
    {
        /// <summary>
        /// Returns the detail rows of one commitment change order as an IList, so callers can index
        /// into them and count them.
        /// </summary>
        IList<PJDCommitmentChangeOrderDetail> GetByCommitmentCOIndex(double ccoIndex);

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
