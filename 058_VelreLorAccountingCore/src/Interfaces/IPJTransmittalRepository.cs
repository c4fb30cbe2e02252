using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Transmittals for a job, with numbering per job.
    /// </summary>
    public interface IPJTransmittalRepository : IEnhancedRepository<PJTransmittal, PJTransmittalKey>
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

        /// <summary>
        /// Gets all the PJTransmittals defined with the given jobIndex
        /// </summary>
        /// <param name="jobIndex">The jobIndex to filter PJTransmittals by</param>
        /// <returns></returns>
        IEnumerable<PJTransmittal> GetTransmittalsByJob(double jobIndex);

        /// <summary>
        /// Gets the next transmittal number by its job indexx
        /// </summary>
        /// <param name="jobIndex"></param>
        /// <returns></returns>
        string GetNextTransmittalNumberByJob(double jobIndex);

        /// <summary>
        /// Removes by the numeric transmittal index instead of by the composite key.
        /// </summary>
        void Remove(double key);

        /// <summary>
        /// Gets the PJTransmittal with the the associated transmittalIndex
        /// </summary>
        /// <param name="key">key of type double</param>
        /// <returns></returns>
        PJTransmittal Get(double key);
    }
}
