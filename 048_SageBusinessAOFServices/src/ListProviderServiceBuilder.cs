using System;
using System.Data;
using System.Collections;
using Sage.AOF;
using Sage.Diagnostics;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Overrides the Sage.Business.AOF.Services.XMLMetaDataBuilderBase class and creates an 
  /// EntityExtension Dataset by using the parameters from the EntityService.
  /// </summary>
  public class ListProviderServiceBuilder : XMLMetaDataBuilderBase
  {
    #region public methods

    /// <summary>
    /// This method overrides the base class method and reads the EntityExtension table of the XML
    /// MetaData, filtered by the entity id and extension category id parameters.
    /// </summary>
    /// <param name="entityName">The name of the returned dataset</param>
    /// <param name="parameters">A Hashtable holding the @EntityId and @EntityExtensionCategoryId Guids</param>
    /// <param name="sessionState">The working set</param>
    /// <param name="readOnly">flag to denotes read only.</param>
    /// <param name="useLocks">flag to use or not to use locks</param>
    /// <param name="entityService">The entity service</param>
    /// <param name="operationSet">The operation set being fetched</param>
    /// <returns></returns>
    public override DataSet BuildEntityData(IEntityService entityService, 
      string entityName, string operationSet, Hashtable parameters, Sage.AOF.WorkingSet sessionState, bool readOnly, bool useLocks)
    {
      //Create the return DataSet
      DataSet entityExtensionData = new DataSet(entityName);

      //Read the XML MetaData EntityExtension table
      DataTable entityExtensionTable = XMLMetaDataBuilderBase.ReadTable("EntityExtension");

      //Get a valid Guid for the EntityId
      Guid guidId = (Guid)parameters["@EntityId"];
      // Both ids are cast straight from the parameters; a missing or non-Guid value throws
      // InvalidCastException or NullReferenceException.
      string entityId = guidId.ToString();

      //Get a valid Guid for the EntityExtensionCategoryId
      Guid guidCatId = (Guid)parameters["@EntityExtensionCategoryId"];
      // The Guid string form matches the text stored in the XML metadata for the filter
      // comparison.
      string extensionCatId = guidCatId.ToString();

      //Create a DataView filter from the EntityId and EntityExtensionCategoryID parameters
      string entityIDAndCatIDFilter = string.Format("[EntityId] = '{0}' AND [EntityExtensionCategoryId] = '{1}'", entityId, extensionCatId);

      //Create a filtered DataView and add its rows to the return DataSet
      using (System.Data.DataView entityExtensionView = new System.Data.DataView(entityExtensionTable, entityIDAndCatIDFilter, null, System.Data.DataViewRowState.CurrentRows))
        entityExtensionData.Tables.Add(entityExtensionView.ToTable("EntityExtension"));

      // Contains a single "EntityExtension" table, empty when no row matches.
      return entityExtensionData;
    }
    #endregion
  }
}
