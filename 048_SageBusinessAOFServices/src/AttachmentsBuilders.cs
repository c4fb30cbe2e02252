using System.Data;
using System.Collections;

using Sage.Diagnostics;

using Sage.AOF;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Builds attachments dataset within the SQL with the extra columns FileModifiedTime and Name
  /// </summary>
  public class SqlAttachmentsBuilder : IEntityBuilder
  {
    /// <summary>
    /// method to build entity data using sql; in this service it populates the FileModifiedTime and Name columns after the standard sql fetch.
    /// </summary>
    /// <param name="entityService">entity service object</param>
    /// <param name="entityName">entity being fetch</param>
    /// <param name="operationSet">operation set being fetched</param>
    /// <param name="parameters"> hashtable with all the parameters needed for the sql to fetch the datalist </param>
    /// <param name="sessionState">working set</param>
    /// <param name="readOnly">flag to denotes read only.</param>
    /// <param name="useLocks">flag to use or not to use locks</param>        
    /// <returns>Returns a dataset to be cached.</returns>
    public DataSet BuildEntityData(IEntityService entityService,
      string entityName, string operationSet, Hashtable parameters, Sage.AOF.WorkingSet sessionState, bool readOnly, bool useLocks)
    {
      ArgumentValidator.ValidateNonNullReference(entityService, "entityService", "SqlAttachmentsBuilder.BuildEntityData");
      ArgumentValidator.ValidateNonEmptyString(entityName, "entityName", "SqlAttachmentsBuilder.BuildEntityData");
      ArgumentValidator.ValidateNonEmptyString(operationSet, "operationSet", "SqlAttachmentsBuilder.BuildEntityData");

      // The standard fetch runs first; the extra columns are derived afterwards from each row's
      // Location.
      DataSet data = entityService.GetEntity(entityName, operationSet, parameters, null, readOnly, useLocks, true, false, null);

      //attachment builder extension to support querying the last modified times.
      NotesAndAttachmentsDataSetAdapter.AddExtraAttachmentColumnAndData(data);

      return data;
    }
  }

  /// <summary>
  /// Builds dataset form pervasive with added columns.
  /// </summary>
  public class PervasiveAttachmentsBuilder : IEntityBuilder
  {
    /// <summary>
    /// method to build entity data using pervasive
    /// </summary>
    /// <param name="entityService">entity service object</param>
    /// <param name="entityName">entity being fetch</param>
    /// <param name="operationSet">operation set being fetched</param>
    /// <param name="parameters"> hashtable with all the parameters needed for the pervasive to fetch the datalist </param>
    /// <param name="sessionState">working set</param>
    /// <param name="readOnly">flag to denotes read only.</param>
    /// <param name="useLocks">flag to use or not to use locks</param>        
    /// <returns>Returns a dataset to be cached.</returns>
    public DataSet BuildEntityData(IEntityService entityService,
      string entityName, string operationSet, Hashtable parameters, Sage.AOF.WorkingSet sessionState, bool readOnly, bool useLocks)
    {
      // Location is the single delimited field that pervasive storage expands into one row per
      // attachment.
      DataSet data = PervasiveEntityBuilderHelper.BuildEntityData(AttachmentsService.SqlAttachmentsFldLocation, entityService, entityName, operationSet, parameters, sessionState, readOnly, useLocks);

      //attachment builder extension to support querying the last modified times.
      NotesAndAttachmentsDataSetAdapter.AddExtraAttachmentColumnAndData(data);
      
      return data;
    }
  }
}
