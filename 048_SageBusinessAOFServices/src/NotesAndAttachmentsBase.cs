using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using System.Threading;

using Sage.Diagnostics;
using Sage.AOF;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Provides a base class for common services to manipulate notes and attachmetns types of entities.
  /// </summary>
  public class NotesAndAttachmentsBase
  {
    #region member variables
    private SageEntityService _service;
    private string _entityName;
    private string _operationName;
    private string _namedFile;
    private const string _namedFileParam = "@NamedFile";

    #endregion

    #region constants

    /// <summary>
    /// The pervasive notes and attachments delimiter.
    /// </summary>
    public const char PervasiveNotesAndAttachsDelim = '|';

    /// <summary>
    /// Ext: Indicates if the dataset has pervasive data
    /// </summary>
    public const string ExtPropNameIsPervasiveData = "IsPervasiveData";    
    #endregion

    #region properties

    /// <summary>
    /// The entity name.
    /// </summary>
    protected string EntityName
    {
      get
      {
        return _entityName;
      }
      set
      {
        _entityName = value;
      }
    }

    /// <summary>
    /// The operation name.
    /// </summary>
    protected string OperationName
    {
      get
      {
        return _operationName;
      }
      set
      {
        _operationName = value;
      }
    }

    /// <summary>
    /// The named file.
    /// </summary>
    protected string NamedFile
    {
      get
      {
        return _namedFile;
      }
      set
      {
        _namedFile = value;
      }
    }

    /// <summary>
    /// The entity service.
    /// </summary>
    protected SageEntityService EntityService
    {
      get
      {
        return _service;
      }
    }
    #endregion

    #region public/protected methods

    /// <summary>
    /// Gets the number of rows of a dataset.
    /// </summary>
    /// <param name="items">Dataset to retrieve the number of rows from.</param>
    /// <returns>The total number of rows</returns>
    protected static int GetNumberOfRows(DataSet items)
    {
      // A dataset with no tables counts as zero rows rather than throwing.
      if (items.Tables.Count == 0 || items.Tables[0].Rows == null)
      {
        return 0;
      }

      return items.Tables[0].Rows.Count;
    }

    /// <summary>
    /// Initializes the service
    /// </summary>
    /// <param name="operationName">The service operation name.</param>
    /// <param name="namedFileName">A named file.</param>
    /// <param name="session">Session connection/name</param>
    /// <param name="entityService">Entity service</param>
    protected void InitializeService(string operationName, String namedFileName, ISession session, IEntityService entityService)
    {
      OperationName = operationName;
      NamedFile = namedFileName;

      if (entityService != null)
      {
        // The cast fails with InvalidCastException if the supplied service is not a
        // SageEntityService.
        _service = (SageEntityService)entityService;
      }
      else
      {
        _service = (SageEntityService)EntityServiceFactory.Create(session);
      }
      // EntityName depends on the service, so it must be resolved after _service is assigned.
      EntityName = _service.GetEntityNameForOperationName(operationName);
    }

    /// <summary>
    /// Gets the parameters needed to for the attachments and notes services.
    /// </summary>
    /// <param name="stoEntity">A row representing the sto item.</param>
    /// <returns>Hashtable with paramters.</returns>
    protected Hashtable GetParameters(DataRow stoEntity)
    {
      Hashtable parameters = new Hashtable();

      if (stoEntity != null)
      {
        parameters[Constants.ParameterRow] = stoEntity;
      }

      // The named file parameter is only sent when one was given; constructors without it pass
      // String.Empty.
      if (!string.IsNullOrEmpty(_namedFile))
      {
        parameters[_namedFileParam] = _namedFile;
      }

      return parameters;
    }
    
    /// <summary>
    /// Gets a sto description of a sto item given which columns to exclude.
    /// </summary>
    /// <param name="drStoItem">Sto item row</param>
    /// <param name="colNamesToExclude">Names of columns to exclude</param>
    /// <returns>Description of sto item</returns>
    protected static string GetStoItemDescription(DataRow drStoItem, StringCollection colNamesToExclude)
    {
      ArgumentValidator.ValidateNonNullReference(drStoItem, "drStoItem", "NotesAndAttachmentsBase.GetStoItemDescription");
      ArgumentValidator.ValidateNonNullReference(colNamesToExclude, "colNamesToExclude", "NotesAndAttachmentsBase.GetStoItemDescription");
      
      StringBuilder sbDesc = new StringBuilder();

      foreach (DataColumn colStoItem in drStoItem.Table.Columns)
      {
        if (!colNamesToExclude.Contains(colStoItem.ColumnName))
        {
          // Builds output such as "Id '5', Code 'A1'", with no separator before the first column.
          string comma = (sbDesc.Length == 0) ? "" : ", ";
          sbDesc.AppendFormat(Thread.CurrentThread.CurrentCulture, "{0}{1} '{2}'", comma, colStoItem.ColumnName, drStoItem[colStoItem].ToString());
        }
      }

      return sbDesc.ToString();
    }

    #endregion

    #region protected helpers

    /// <summary>
    /// Performs checking for a pervasive concurrency error.
    /// </summary>
    /// <remarks>
    /// This method will throw a DataUpdateException wrapping a DBConcurrencyException if the record is out of date.
    /// </remarks>
    /// <param name="stoEntity">The original data row for the sto item being saved to.</param>
    /// <param name="dsNew">The new dataset of attchments/notes being saved.</param>
    protected void CheckForPervasiveConcurrencyError(DataRow stoEntity, DataSet dsNew)
    {
      ArgumentValidator.ValidateNonNullReference(stoEntity, "stoEntity", "NotesAndAttachmentsBase.CheckForPervasiveConcurrencyError");
      ArgumentValidator.ValidateNonNullReference(dsNew, "dsNew", "NotesAndAttachmentsBase.CheckForPervasiveConcurrencyError");

      // Non-pervasive datasets skip the check entirely; only datasets flagged by the extended
      // property are compared.
      bool bIsPervasive = dsNew.ExtendedProperties.Contains(ExtPropNameIsPervasiveData);

      if (bIsPervasive)
      {
        bool bEqual = true;

        Hashtable parameters = GetParameters(stoEntity);
        DataSet dsExisting = EntityService.GetEntity(EntityName, OperationName, parameters, false);

        // Any schema difference between the caller's data and a fresh read counts as a concurrent
        // change.
        if (dsNew.GetXmlSchema() != dsExisting.GetXmlSchema())
        {
          bEqual = false;
        }
        else
        {
          foreach (DataTable tblNew in dsNew.Tables)
          {
            // Rows added by the caller are ignored; the remaining rows must match the stored row
            // count exactly.
            if (GetNumberOfRowsNotNew(tblNew) != dsExisting.Tables[tblNew.TableName].Rows.Count)
            {
              bEqual = false;
              break;
            }

            // Rows are compared by position, so the caller must keep the order returned by the
            // fetch.
            for (int i = 0; i < tblNew.Rows.Count; i++)
            {
              DataRow drNew = tblNew.Rows[i];
              if (drNew.RowState != DataRowState.Added)
              {
                DataRow drExisting = null;
                if (i < dsExisting.Tables[tblNew.TableName].Rows.Count)
                {
                  drExisting = dsExisting.Tables[tblNew.TableName].Rows[i];
                }

                if (drExisting == null)
                {
                  bEqual = false;
                  break;
                }

                foreach (DataColumn col in tblNew.Columns)
                {
                  // The Original version is compared so edits made by the caller are not mistaken
                  // for changes by someone else.
                  object oNewVal = drNew[col, DataRowVersion.Original];
                  //Note: using this is generally not a good idea, but all attachment and notes tables are strings.
                  if (!oNewVal.Equals(drExisting[col.ColumnName]))
                  {
                    bEqual = false;
                    break;
                  }
                }
              }

              if (!bEqual)
              {
                break;
              }
            }

            if (!bEqual)
            {
              break;
            }
          }
        }

        if (!bEqual)
        {
          // Callers catch DataUpdateException and find the concurrency failure in its inner
          // DBConcurrencyException.
          throw new DataUpdateException("", new System.Data.DBConcurrencyException());
        }
      }
    }

    /// <summary>
    /// Get the session from the working set cache.
    /// </summary>
    protected ISession Session
    {
      get
      {
        // A new WorkingSet is created on every read; the session must already be stored at
        // application scope.
        WorkingSetV1 ws = new WorkingSet();
        if (ws.Contains(Constants.Session, Sage.AOF.WorkingSetScope.Application))
        {
          return ws.GetValue(Constants.Session, Sage.AOF.WorkingSetScope.Application) as ISession;
        }
        else
        {
          throw new DataException(Resources.errMsgConnectionNotSet);
        }
      }
    }
    #endregion

    #region private helpers

    private static int GetNumberOfRowsNotNew(DataTable tbl)
    {
      int iNumRowsNotNew = 0;
      foreach (DataRow dr in tbl.Rows)
      {
        if (dr.RowState != DataRowState.Added)
        {
          ++iNumRowsNotNew;
        }
      }
      return iNumRowsNotNew;
    }
    #endregion
  }
}
