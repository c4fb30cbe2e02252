using System.Collections;
using System.Data;
using Sage.AOF;
using Sage.Diagnostics;

namespace Sage.Business.AOF.Services
{
    /// <summary>
    /// Helps when updating the pervasive entity.
    /// </summary>
    public static class PervasiveEntityUpdaterHelper
    {
        /// <summary>
        /// Updates the entity using pervasive-specific column names
        /// </summary>
        /// <param name="fieldName">the name of the field where the Notes column will be found in the pervasive
        /// data table, that is no other column in the same row may have the same name.</param>
        /// <param name="entityService">The entity service that is used to update the entity data.</param>
        /// <param name="entity">The data to save in AOF, must include the key fields</param>
        /// <param name="parameters">The parameters to pass to Data Engine when invoking the Update</param>
        public static void UpdateEntity(string fieldName, IEntityService entityService, DataSet entity, Hashtable parameters)
        {
            ArgumentValidator.ValidateNonNullReference(entityService, "entityService", "PervasiveEntityUpdaterHelper.UpdateEntity");
            ArgumentValidator.ValidateNonNullReference(entity, "entity", "PervasiveEntityUpdaterHelper.UpdateEntity");
            // The caller's canonical DataSet is converted back to the Pervasive layout before
            // saving, using the same field name used when it was built.
            DataSet pervasiveEntity = NotesAndAttachmentsDataSetAdapter.GetPervasiveDataSetFromCanonicalDataSet(entity, fieldName);
            entityService.UpdateEntity(pervasiveEntity, parameters, null, true);
            // After the save, the canonical DataSet is refreshed from the saved Pervasive data, so
            // the caller's DataSet reflects what the update wrote; if the update throws, this step
            // is skipped.
            NotesAndAttachmentsDataSetAdapter.UpdateCanonicalDataSetFromPervasiveDataSet(pervasiveEntity, entity, fieldName);
        }
    }
}
