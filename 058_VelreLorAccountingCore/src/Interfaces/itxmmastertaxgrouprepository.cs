/*
 * Repository contract for TXMMasterTaxGroup records keyed by TXMMasterTaxGroupKey. It adds
 * per-property description and field-length lookups and an update that returns an entity.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Utilities;
using System;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface ITXMMasterTaxGroupRepository : IEnhancedRepository<TXMMasterTaxGroup, TXMMasterTaxGroupKey>
    {
        string GetHumanReadableDescription(string propertyName);
        /// <summary>
        /// Kept for existing callers; any use raises a build warning that points to GetFieldDef.
        /// </summary>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);

        TXMMasterTaxGroup UpdateWithReturn(TXMMasterTaxGroup entity);
    }
}
