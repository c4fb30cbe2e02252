/*
 * Repository contract for PRXStatus records keyed by PRXStatusKey. It extends the shared enhanced
 * repository with per-property description and field-length lookups.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Utilities;
using System;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPRXStatusRepository : IEnhancedRepository<PRXStatus, PRXStatusKey>
    {
        string GetHumanReadableDescription(string propertyName);
        /// <summary>
        /// Kept for existing callers; any use raises a build warning that points to GetFieldDef.
        /// </summary>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);
    }
}
