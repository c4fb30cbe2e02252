using VelreLor.AccountingCore.Entities;
using System;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRTCheckWorkersComp"/> entities
    /// </summary>
    public interface IPRTCheckWorkersCompRepository : IEnhancedRepository<PRTCheckWorkersComp, PRTCheckWorkersCompKey>
    {
        /// <summary>
        /// Get the length of the specified field
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>the maximum allowed length of the associated Sage 300 field</returns>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);

        /// <summary>
        /// A user-friendly description of the specified field as it appears in Sage 300
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns></returns>
        string GetHumanReadableDescription(string propertyName);
    }
}
