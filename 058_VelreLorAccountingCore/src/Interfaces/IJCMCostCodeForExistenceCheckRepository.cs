using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Cost code existence checks. Exists takes job, extra and cost code as three separate strings,
    /// alongside the inherited Exists that takes the key type.
    /// </summary>
    public interface IJCMCostCodeForExistenceCheckRepository : IEnhancedRepository<JCMCostCodeForExistenceCheck, JCMCostCodeForExistenceCheckKey>
    {
        /// <summary>
        /// Checks whether a cost code exists for the given job and extra without building a key.
        /// </summary>
        bool Exists(string job, string extra, string costCode);

        /// <summary>
        /// Returns every cost code existence record for the given job.
        /// </summary>
        IEnumerable<JCMCostCodeForExistenceCheck> GetListByJob(string job);

        /// <summary>
        /// GetFieldLength on JCMCostCodeForExistenceCheck will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);
    }
}
