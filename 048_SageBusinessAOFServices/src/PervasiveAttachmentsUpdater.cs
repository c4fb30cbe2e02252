using System.Collections;
using System.Data;

using Sage.AOF;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Attachments-specific pervasive updater
  /// </summary>
  public class PervasiveAttachmentsUpdater : IEntityUpdater
  {
    #region IEntityUpdater Members

    /// <summary>
    /// Update attachments entity with pervasive-specific parameters
    /// </summary>
    /// <param name="entityService">Entity service</param>
    /// <param name="entity">Dataset that is to be saved</param>
    /// <param name="parameters">Hashtable with required pervasive parameters</param>
    public void UpdateEntity(IEntityService entityService, DataSet entity, Hashtable parameters)
    {
      // The extra columns are added again after saving so the returned dataset keeps file name and
      // modified time for the caller.
      PervasiveEntityUpdaterHelper.UpdateEntity(AttachmentsService.SqlAttachmentsFldLocation, entityService, entity, parameters);
      NotesAndAttachmentsDataSetAdapter.AddExtraAttachmentColumnAndData(entity);
    }
    #endregion
  }
}
