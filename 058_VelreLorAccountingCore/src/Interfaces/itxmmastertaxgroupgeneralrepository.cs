/*
 * Repository contract for TXMMasterTaxGroupGeneral records keyed by TXMMasterTaxGroupGeneralKey.
 * It adds per-property description and field-length lookups and an update that hands back an
 * entity.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Utilities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface ITXMMasterTaxGroupGeneralRepository : IEnhancedRepository<TXMMasterTaxGroupGeneral, TXMMasterTaxGroupGeneralKey>
    {
        string GetHumanReadableDescription(string propertyName);
        /// <summary>
        /// Kept for existing callers; any use raises a build warning that points to GetFieldDef.
        /// </summary>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);

        /// <summary>
        /// Returns an entity rather than void, so the caller gets a record back from the update.
        /// </summary>
        TXMMasterTaxGroupGeneral UpdateWithReturn(TXMMasterTaxGroupGeneral entity);
    }
}
