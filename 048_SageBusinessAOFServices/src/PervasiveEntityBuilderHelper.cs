using System.Collections;
using System.Data;
using Sage.AOF;
using Sage.Diagnostics;

namespace Sage.Business.AOF.Services
{
    /// <summary>
    /// Helper class for when the data being handled is pervasive
    /// </summary>
    public static class PervasiveEntityBuilderHelper
    {
        /// <summary>
        /// Builds the entity using pervasive-specific column names
        /// </summary>
        /// <param name="fieldName">the name of the field where the Notes column will be found in the pervasive
        /// data table, that is no other column in the same row may have the same name.</param>
        /// <param name="entityService">The entity service that is used to read the entity data.</param>
        /// <param name="entityName">The name of the entity to get.</param>
        /// <param name="operationSet">The operation to invoke to get the data.</param>
        /// <param name="parameters">The parameters to pass to Data Engine when invoking the Select operation.</param>
        /// <param name="sessionState">An AOF session object (WorkingSet); it is not passed on, the request is made without one.</param>
        /// <param name="readOnly">True if the data retrieved does not need to be updated; false if it might be updated.</param>
        /// <param name="useLocks">True if concurrency checking should be used; false if it should be not.</param>
        /// <returns>A System.Data.DataSet representing the entity.</returns>
        public static DataSet BuildEntityData(string fieldName, IEntityService entityService, string entityName, string operationSet, Hashtable parameters, WorkingSet sessionState, bool readOnly, bool useLocks)
        {
            ArgumentValidator.ValidateNonNullReference(entityService, "entityService", "PervasiveEntityBuilderHelper.BuildEntityData");
            ArgumentValidator.ValidateNonEmptyString(entityName, "entityName", "PervasiveEntityBuilderHelper.BuildEntityData");
            ArgumentValidator.ValidateNonEmptyString(operationSet, "operationSet", "PervasiveEntityBuilderHelper.BuildEntityData");

            // No WorkingSet is passed on; sessionState is ignored, and the request is made without
            // one.
            DataSet entity = entityService.GetEntity(entityName, operationSet, parameters, null, readOnly, useLocks, true, false, null);
            // The marker is set before conversion so it is present for the adapter and on the
            // DataSet it returns; GetNumberOfNotes relies on this key to pick the Pervasive
            // counting rule.
            entity.ExtendedProperties.Add("IsPervasiveData", true);
            DataSet canonicalEntity = NotesAndAttachmentsDataSetAdapter.GetCanonicalDataSetFromPervasiveDataSet(entity, fieldName);
            // AcceptChanges marks the converted rows unchanged, so the conversion itself is not
            // later saved as edits; only the caller's changes are.
            canonicalEntity.AcceptChanges();
            return canonicalEntity;
        }
    }
}
