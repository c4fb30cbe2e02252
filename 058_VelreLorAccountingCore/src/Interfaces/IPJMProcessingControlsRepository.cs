using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE.Transactional;
using System;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PJMProcessingControls repository
    /// </summary>
    public interface IPJMProcessingControlsRepository : IRepository<PJMProcessingControls, short>
    {
        /// <summary>
        /// Get the FieldDefinition of the specified field. This repository class must override AesEncryptionSecret and OwnerPath
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>The FieldDef struct representing the specified field</returns>
        [Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        FieldDef GetFieldDef(string propertyName);

        /// <summary>
        /// Get the field name as defined in Sage 300 ERP for a given property name in a PJMProcessingControls entity
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>A field name</returns>
        string GetFieldNameForProperty(string propertyName);

        /// <summary>
        /// Get the next available batch number and increment the batch control value. Value is returned in xxxxxxxvyyyyyyy format
        /// </summary>
        /// <returns>The next double value in xxxxxxxvyyyyyyy format</returns>
        string GetBatchAndIncrement();
    }
}
