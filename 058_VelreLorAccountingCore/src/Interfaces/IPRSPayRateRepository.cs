using System.Collections.Generic;
using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PRSPayRate view.
    /// </summary>
    public interface IPRSPayRateRepository : IEnhancedRepository<PRSPayRate, PRSPayRateKey>
    {
        /// <summary>
        /// Get a range of rates for TableKey_ where TableKey_ is equals the key.TableKey_ and seniority is equal or greater than key.Seniority
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        IEnumerable<PRSPayRate> GetList(PRSPayRateKey key);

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
