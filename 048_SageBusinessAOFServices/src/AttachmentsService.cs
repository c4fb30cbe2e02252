using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;

using Sage.Diagnostics;

using Sage.AOF;

namespace Sage.Business.AOF.Services
{
  ///<summary>
  ///Provides the methods for manipulating the attachments entity. 
  ///</summary>
  public class AttachmentsService : NotesAndAttachmentsBase
  {
    //Local map of the column names
    public const string SqlAttachmentsFldName = "Name";
    public const string SqlAttachmentsFldDesc = "Description";
    public const string SqlAttachmentsFldLocation = "Location";
    public const string SqlAttachmentsFileModifiedTime = "FileModifiedTime";
    public const string SqlAttachmentsFldOwner = "Owner";
    public const string SqlAttachmentsFldId = "AttachmentId";
    public const string SqlAttachmentFldTimestamp = "AttachmentTimestamp";

    ///<summary>
    ///Private constructor
    ///</summary>
    private AttachmentsService()
    {
    }

    ///<summary>
    ///Creates an attachment service instance.
    ///</summary>
    ///<param name="operationName">The operation to be used for getting/updating.</param>
    public AttachmentsService(string operationName)
    {
      // The operation name is required because InitializeService resolves the entity name from it.
      ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "AttachmentsService.AttachmentsService");

      // Falls back to the Session property, which throws a DataException when no session is cached
      // in the application working set.
      InitializeService(operationName, String.Empty, Session, null);
    }

    /// <summary>
    /// Creates an attachment service instance
    /// </summary>
    /// <param name="operationName">operation name</param>
    /// <param name="entityService">entity service defining the SqlBuilder and SqlUpdater necessary to support attachment services.</param>
    public AttachmentsService(string operationName, IEntityService entityService)
    {
      ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "AttachmentsService.AttachmentsService");
      ArgumentValidator.ValidateNonNullReference(entityService, "entityService", "AttachmentsService.AttachmentsService");

      InitializeService(operationName, String.Empty, Session, entityService);
    }

    ///<summary>
    ///Creates an attachment service instance
    ///</summary>
    ///<param name="operationName">operation name</param>
    ///<param name="connectionInfo">connection information/name</param>
    public AttachmentsService(string operationName, ISession connectionInfo)
    {
      ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "AttachmentsService.AttachmentsService");
      ArgumentValidator.ValidateNonNullReference(connectionInfo, "connectionInfo", "AttachmentsService.AttachmentsService");

      InitializeService(operationName, String.Empty, connectionInfo, null);
    }
    
    ///<summary>
    ///Creates an attachment service instance
    ///</summary>
    ///<param name="operationName">operation name</param>
    ///<param name="namedFileName">named file</param>
    public AttachmentsService(string operationName, string namedFileName)
    {
      ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "AttachmentsService.AttachmentsService");
      ArgumentValidator.ValidateNonEmptyString(namedFileName, "namedFileName", "AttachmentsService.AttachmentsService");

      InitializeService(operationName, namedFileName, Session, null);
    }

    ///<summary>
    ///Creates an attachment service instance
    ///</summary>
    ///<param name="operationName">operation name</param>
    ///<param name="namedFileName">named file</param>
    ///<param name="connectionInfo">connection information/name</param>
    public AttachmentsService(string operationName, string namedFileName, ISession connectionInfo)
    {
      ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "AttachmentsService.AttachmentsService");
      ArgumentValidator.ValidateNonEmptyString(namedFileName, "namedFileName", "AttachmentsService.AttachmentsService");
      ArgumentValidator.ValidateNonNullReference(connectionInfo, "connectionInfo", "AttachmentsService.AttachmentsService");

      InitializeService(operationName, namedFileName, connectionInfo, null);
    }

    ///<summary>
    ///Get the attachments for a item in the system.
    ///</summary>
    ///<param name="stoEntity">Datarow repsenting the entity for which to retrieve the attachments.</param>
    ///<returns></returns>
    public DataSet GetAttachments(DataRow stoEntity)
    {
      ArgumentValidator.ValidateNonNullReference(stoEntity, "stoEntity", "AttachmentsService.GetAttachments");

      // Passes the entity row and, when set, the named file so the entity service can scope the
      // fetch to this item.
      Hashtable parameters = GetParameters(stoEntity);
      return EntityService.GetEntity(EntityName, OperationName, parameters, false);
    }

    ///<summary>
    ///Calculates the number of attachments in a dataset
    ///</summary>
    ///<param name="attachments">Dataset in which to get the number of attachments.</param>
    ///<returns>Returns the number of attachments.</returns>
    public static int GetNumberOfAttachments(DataSet attachments)
    {
      ArgumentValidator.ValidateNonNullReference(attachments, "attachments", "AttachmentsService.GetNumberOfAttachments");

      // Fails with ArgumentException when the dataset has no tables, before any row count is
      // taken.
      ValidateAttachmentsDataSet(attachments);
      return GetNumberOfRows(attachments);
    }

    ///<summary>
    ///Updates the attachments of the current item
    ///</summary>
    ///<param name="stoEntity">Datarow that is the old entity and it used to support pervasive and concurrency checking.</param>
    ///<param name="attachments">Dataset of attachments to save.</param>
    public void UpdateAttachments(DataRow stoEntity, DataSet attachments)
    {
      ArgumentValidator.ValidateNonNullReference(stoEntity, "stoEntity", "AttachmentsService.UpdateAttachments");
      ArgumentValidator.ValidateNonNullReference(attachments, "attachments", "AttachmentsService.UpdateAttachments");

      // Validation runs before the update so a dataset with no tables never reaches the
      // concurrency check or the entity service.
      ValidateAttachmentsDataSet(attachments);
      InternalUpdateAttachments(stoEntity, attachments, true);
    }

    ///<summary>
    ///Updates the attachments of the current item
    ///</summary>
    ///<param name="stoEntity">Datarow that is the old entity and it used to support pervasive and concurrency checking.</param>
    ///<param name="attachments">Dataset of attachments to save.</param>
    ///<param name="doPervasiveConcurrencyCheck">if true, performs a pervasive concurrency check</param>
    public void UpdateAttachments(DataRow stoEntity, DataSet attachments, bool doPervasiveConcurrencyCheck)
    {
      ArgumentValidator.ValidateNonNullReference(stoEntity, "stoEntity", "AttachmentsService.UpdateAttachments");
      ArgumentValidator.ValidateNonNullReference(attachments, "attachments", "AttachmentsService.UpdateAttachments");
        
      ValidateAttachmentsDataSet(attachments);
      InternalUpdateAttachments(stoEntity, attachments, doPervasiveConcurrencyCheck);
    }

    /// <summary>
    /// Validates the attachments dataset for the requirements of the AttachmentService
    /// </summary>
    /// <param name="attachments">Attachments dataset</param>
    public static void ValidateAttachmentsDataSet(DataSet attachments)
    {
      ArgumentValidator.ValidateNonNullReference(attachments, "attachments", "AttachmentsService.ValidateAttachmentsDataSet");

      // Only the first table is used by the row count and update helpers, so at least one table is
      // required.
      if (attachments.Tables.Count < 1)
      {
        throw new ArgumentException(Resources.errMsgInvalidTableCount);
      }
    }

    /// <summary>
    /// Adds a new attachment row to the attachments table
    /// </summary>
    /// <param name="isPervasive">Indicates if the branch is pervasive.</param>
    /// <param name="drStoItem">Da row for the sto item which has the attachment.</param>
    /// <param name="dtAttachment">Attachments table to add the row to.</param>
    /// <param name="name">Attachment full file path.</param>
    /// <param name="desc">Optional description name. If not supplied and attachments is pervasive then file name will be used.</param>
    /// <param name="location">Full location or named file of attachment.</param>
    /// <param name="fileModifiedDateTime">date/time file was modified.</param>
    /// <param name="owner">Name of the sys user that is attaching the file.</param>
    public static void AddNewAttachment(bool isPervasive, DataRow drStoItem, DataTable dtAttachment, string name, string desc, string location, DateTime fileModifiedDateTime, string owner)
    {
      ArgumentValidator.ValidateNonNullReference(drStoItem, "drStoItem", "AttachmentsService.AddNewAttachment");
      ArgumentValidator.ValidateNonNullReference(dtAttachment, "dtAttachment", "AttachmentsService.AddNewAttachment");
      ArgumentValidator.ValidateNonNullReference(name, "name", "AttachmentsService.AddNewAttachment");
      ArgumentValidator.ValidateNonNullReference(location, "location", "AttachmentsService.AddNewAttachment");
      ArgumentValidator.ValidateNonNullReference(owner, "owner", "AttachmentsService.AddNewAttachment");
        
      // NewRow takes the table's schema, so the named columns must already exist in dtAttachment
      // or the assignments below throw.
      DataRow drNewAttachment = dtAttachment.NewRow();
      drNewAttachment[SqlAttachmentsFldName] = name;
      
      drNewAttachment[SqlAttachmentsFldLocation] = location;
      drNewAttachment[SqlAttachmentsFileModifiedTime] = fileModifiedDateTime;
      
      // Description and owner are only written for non-pervasive data; pervasive storage keeps
      // only the location field, so these would be lost on save.
      if (!isPervasive)
      {
        drNewAttachment[SqlAttachmentsFldDesc] = desc;
        drNewAttachment[SqlAttachmentsFldOwner] = owner;
      }

      // Copies the key columns of the owning item so the new attachment row links back to it; this
      // must run before Rows.Add so the row is complete when added.
      FillNonAttachmentRowValuesFromStoItem(drNewAttachment, dtAttachment.Columns, drStoItem);
      dtAttachment.Rows.Add(drNewAttachment);
    }

    /// <summary>
    /// Gets a string description of a sto item
    /// </summary>
    /// <param name="drStoItem">data row represeting sto item</param>
    /// <returns>string describing sto item</returns>
    public static string GetStoItemDescription(DataRow drStoItem)
    {
      // Excludes every attachment-specific column so the description lists only the owning item's
      // identifying values.
      StringCollection nonAttachmentColumns = new StringCollection();
      nonAttachmentColumns.Add(SqlAttachmentsFldName);
      nonAttachmentColumns.Add(SqlAttachmentsFldDesc);
      nonAttachmentColumns.Add(SqlAttachmentsFldLocation);
      nonAttachmentColumns.Add(SqlAttachmentsFldOwner);
      nonAttachmentColumns.Add(SqlAttachmentFldTimestamp);
      nonAttachmentColumns.Add(SqlAttachmentsFileModifiedTime);
      nonAttachmentColumns.Add(SqlAttachmentsFldId);

      return GetStoItemDescription(drStoItem, nonAttachmentColumns);
    }

    #region private helper methods

    /// <summary>
    /// Performs specific pervasive and canonical updates of the attachments data
    /// </summary>
    /// <param name="stoEntity">Data row representing the stoEntity being updated</param>
    /// <param name="attachments">Dataset of attachments</param>
    /// <param name="doPervasiveConcurrencyCheck">If true, will do a pervasive concurrency check</param>
    private void InternalUpdateAttachments(DataRow stoEntity, DataSet attachments, bool doPervasiveConcurrencyCheck)
    {
      // The check runs before the update so a stale record throws DataUpdateException and nothing
      // is written.
      if (doPervasiveConcurrencyCheck)
      {
        CheckForPervasiveConcurrencyError(stoEntity, attachments);
      }

      // No entity row is passed here; the dataset itself carries the rows to save, and only the
      // named file is added as a parameter.
      Hashtable parameters = GetParameters(null);
      EntityService.UpdateEntity(attachments, parameters, null, false);
    }

    /// <summary>
    /// Fills the non-attachment columns of an attachments dataset with the values from a sto item row.
    /// </summary>
    /// <remarks>
    /// This method assumes that the row is new.
    /// </remarks>
    /// <param name="drNewRow">Generally an attachment datarow to be filled with the the sto item values.</param>
    /// <param name="columns">Columns of the row excluding the attchment columns.</param>
    /// <param name="drStoItem">Row to fill from.</param>
    private static void FillNonAttachmentRowValuesFromStoItem(DataRow drNewRow, DataColumnCollection columns, DataRow drStoItem)
    {
      foreach (DataColumn colNewRow in columns)
      {
        // Attachment-owned columns are skipped so the values just set on the new row are not
        // overwritten by same-named columns in the item row.
        if (colNewRow.ColumnName != SqlAttachmentsFldName &&
          colNewRow.ColumnName != SqlAttachmentsFldDesc &&
          colNewRow.ColumnName != SqlAttachmentsFldLocation &&
          colNewRow.ColumnName != SqlAttachmentsFldOwner)
        {
          foreach (DataColumn colStoItem in drStoItem.Table.Columns)
          {
            // Columns absent from the item row are left at their defaults; the first name match
            // wins.
            if (colStoItem.ColumnName == colNewRow.ColumnName)
            {
              drNewRow[colStoItem.ColumnName] = drStoItem[colStoItem];
              break;
            }
          }
        }
      }
    }
    #endregion
  }
}
