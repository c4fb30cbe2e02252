using System.Collections;
using System.Data;

using Sage.AOF;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Notes-specific pervasive updater.
  /// </summary>
  public class PervasiveNoteUpdater : IEntityUpdater
  {
    #region IEntityUpdater Members

    /// <summary>
    /// Update pervasive notes entity with pervasive-specific parameters
    /// </summary>
    /// <param name="entityService">Entity Service</param>
    /// <param name="entity">Dataset that is to be saved</param>
    /// <param name="parameters">Hashtable with required pervasive parameters</param>
    public void UpdateEntity(IEntityService entityService, DataSet entity, Hashtable parameters)
    {
      // "Notes" names the single delimited field that holds every note for the item.
      PervasiveEntityUpdaterHelper.UpdateEntity("Notes", entityService, entity, parameters);
    }

    #endregion
  }

  /// <summary>
  /// Notes dataset builder using pervasive.
  /// </summary>
  public class PervasiveNoteBuilder : IEntityBuilder
  {
    #region IEntityBuilder Members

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
      // Notes are built without the extra file columns, which apply only to attachments.
      return PervasiveEntityBuilderHelper.BuildEntityData("Notes", entityService, entityName, operationSet, parameters, sessionState, readOnly, useLocks);
    }
    #endregion
  }
}
