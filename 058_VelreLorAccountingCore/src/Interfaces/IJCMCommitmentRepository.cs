using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Enhanced commitment repository that adds labels and the obsolete GetFieldLength; new code
    /// should read FieldLength from GetFieldDef.
    /// </summary>
    public interface IJCMCommitmentRepository : IEnhancedRepository<JCMCommitment, JCMCommitmentKey>
    {
        /// <summary>
        /// GetFieldLength on JCMCommitment will let you know the maximum character length, along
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
