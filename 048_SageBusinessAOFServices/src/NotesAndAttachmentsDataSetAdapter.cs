using System;
using System.Data;
using System.Globalization;

using Sage.Diagnostics;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Helper methods for adapting and translating between pervasive and non-pervasive datasets (in memory).
  /// </summary>
  public static class NotesAndAttachmentsDataSetAdapter
  {
    /// <summary>
    /// Makes a canonical representation (a representation
    /// of the data in a non-pervasive manner) of a pervasive dataset.
    /// </summary>
    /// <param name="dsPervasive">Dataset specific to a pervasive branch.</param>
    /// <param name="fieldName">Metadata name for the real-word field name.</param>
    /// <returns>A new dataset representing non-puervasive data.</returns>
    public static DataSet GetCanonicalDataSetFromPervasiveDataSet(DataSet dsPervasive, string fieldName)
    {
      ArgumentValidator.ValidateNonNullReference(dsPervasive, "dsPervasive", "NotesAndAttachmentsDataSetAdapter.GetCanonicalDataSetFromPervasiveDataSet");
      ArgumentValidator.ValidateNonEmptyString(fieldName, "fieldName", "NotesAndAttachmentsDataSetAdapter.GetCanonicalDataSetFromPervasiveDataSet");
      
      // Clone copies only the schema, so the canonical set starts empty before rows are split in.
      DataSet dsCanonical = dsPervasive.Clone();

      UpdateCanonicalFromPervasive(dsPervasive, dsCanonical, fieldName);

      return dsCanonical;
    }

    /// <summary>
    /// Updates a canonical dataset from a pervasive dataset.
    /// </summary>
    /// <param name="dsPervasive">Pervasive dataset.</param>
    /// <param name="dsCanonical">Canonical dataset.</param>
    /// <param name="fieldName">Field name from the dataset.</param>
    public static void UpdateCanonicalDataSetFromPervasiveDataSet(DataSet dsPervasive, DataSet dsCanonical, string fieldName)
    {
      ArgumentValidator.ValidateNonNullReference(dsPervasive, "dsPervasive", "NotesAndAttachmentsDataSetAdapter.UpdateCanonicalDataSetFromPervasiveDataSet");
      ArgumentValidator.ValidateNonNullReference(dsCanonical, "dsCanonical", "NotesAndAttachmentsDataSetAdapter.UpdateCanonicalDataSetFromPervasiveDataSet");
      ArgumentValidator.ValidateNonEmptyString(fieldName, "fieldName", "NotesAndAttachmentsDataSetAdapter.UpdateCanonicalDataSetFromPervasiveDataSet");

      // Clearing first keeps repeated refreshes from duplicating rows; this assumes the canonical
      // set has at least one table.
      dsCanonical.Tables[0].Rows.Clear();
      UpdateCanonicalFromPervasive(dsPervasive, dsCanonical, fieldName);
    }

    /// <summary>
    /// Makes a pervasive representation (a representation of the
    /// data as it is stored within each pervasive branch) of a canonical dataset.
    /// </summary>
    /// <param name="dsCanonical">Canonical dataset.</param>
    /// <param name="fieldName">Metadata field name for the new field value to use in the pervasive dataset.</param>
    /// <returns>A dataset appropriate for a pervasive branch.</returns>
    public static DataSet GetPervasiveDataSetFromCanonicalDataSet(DataSet dsCanonical, string fieldName)
    {
      ArgumentValidator.ValidateNonNullReference(dsCanonical, "dsCanonical", "NotesAndAttachmentsDataSetAdapter.GetPervasiveDataSetFromCanonicalDataSet");
      ArgumentValidator.ValidateNonEmptyString(fieldName, "fieldName", "NotesAndAttachmentsDataSetAdapter.GetPervasiveDataSetFromCanonicalDataSet");

      DataSet dsPervasive = dsCanonical.Clone();

      if (dsCanonical.Tables.Count > 0)
      {
        string sFldAllData = "";
        foreach (DataRow drCanonical in dsCanonical.Tables[0].Rows) //foreach note
        {
          // Deleted rows are left out of the joined value; reading their current version would
          // throw.
          object oValue = (drCanonical.RowState == DataRowState.Deleted) ? null : drCanonical[fieldName];
          if (oValue != null)
          {
            string sValue = oValue.ToString();

            if (string.IsNullOrEmpty(sFldAllData))
            {
              sFldAllData = sValue;
            }
            else
            {
              // Example: rows "a", "b" and "c" join to "a|b|c"; a value that contains '|' splits
              // into extra rows when read back.
              sFldAllData = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", sFldAllData,
                NotesAndAttachmentsBase.PervasiveNotesAndAttachsDelim, sValue);
            }
          }
        }

        // An empty canonical table yields an empty pervasive dataset, so no row is written.
        if (dsCanonical.Tables[0].Rows.Count > 0)
        {
          DataRow drPervasive = dsPervasive.Tables[0].NewRow();

          drPervasive[fieldName] = sFldAllData;

          // Non-data columns come from the first canonical row only; per-row differences in them
          // are lost.
          CopyAllColumnValuesExcluding(dsCanonical.Tables[0].Columns, dsCanonical.Tables[0].Rows[0], drPervasive, fieldName);

          dsPervasive.Tables[0].Rows.Add(drPervasive);

          // AcceptChanges and then SetModified make the row save as an update of the existing
          // record, not as an insert.
          drPervasive.AcceptChanges();
          drPervasive.SetModified();
        }
      }

      return dsPervasive;
    }

    /// <summary>
    /// Adds standard columns and data to attachments, calculatable from the Location field.
    /// </summary>
    /// <param name="dsAttachments">Attchment dataset.</param>
    public static void AddExtraAttachmentColumnAndData(DataSet dsAttachments)
    {
      if ((dsAttachments.Tables != null) && (dsAttachments.Tables.Count > 0))
      {
        DataTable dtAttachments = dsAttachments.Tables[0];

        AddExtraAttachmentsColumns(dtAttachments);
        AddExtraAttachmentsData(dtAttachments);
      }
    }

    #region private helper methods

    /// <summary>
    /// Used by the builders to propagate data from the attachment to the datatable.
    /// </summary>
    /// <param name="dtTable">The table containing the attachment data.</param>
    private static void AddExtraAttachmentsData(DataTable dtTable)
    {
      ArgumentValidator.ValidateNonNullReference(dtTable, "dtTable", "NotesAndAttachmentsDataSetAdapter.AddExtraAttachmentsData");
      
      foreach (DataRow dr in dtTable.Rows)
      {
        object oLocationValue = dr[AttachmentsService.SqlAttachmentsFldLocation];
        // An indexer never returns null for a present column, so DBNull is the usual empty case
        // and turns into an empty string.
        if (oLocationValue != null)
        {
          string sLocation = oLocationValue.ToString();
          if (!string.IsNullOrEmpty(sLocation))
          {
            // EndEdit and AcceptChanges below mark these derived values as unchanged so they do
            // not count as user edits or get saved.
            dr.BeginEdit();

            AttachmentInfo info = AttachmentInfoHelper.GetAttachmentInfo(sLocation);
            if (info != null)
            {
              dr[AttachmentsService.SqlAttachmentsFileModifiedTime] = info.FileModifiedDateTime;
              dr[AttachmentsService.SqlAttachmentsFldName] = info.FileName;
            }

            dr.EndEdit();
            dr.AcceptChanges();
          }
        }
      }
    }

    /// <summary>
    /// Add extra columns to the attachment table
    /// </summary>
    /// <param name="dtTable">The attachments table to add columns to.</param>
    private static void AddExtraAttachmentsColumns(DataTable dtTable)
    {
      ArgumentValidator.ValidateNonNullReference(dtTable, "dtTable", "NotesAndAttachmentsDataSetAdapter.AddExtraAttachmentsColumns");

      if (!dtTable.Columns.Contains(AttachmentsService.SqlAttachmentsFileModifiedTime))
      {
        DataColumn colFileModifiedTime = new DataColumn(AttachmentsService.SqlAttachmentsFileModifiedTime);
        // Non-nullable columns are safe because every row gets a value: MinValue and an empty name
        // when the file is missing.
        colFileModifiedTime.AllowDBNull = false;
        colFileModifiedTime.DataType = typeof(DateTime);
        dtTable.Columns.Add(colFileModifiedTime);
      }

      if (!dtTable.Columns.Contains(AttachmentsService.SqlAttachmentsFldName))
      {
        DataColumn colName = new DataColumn(AttachmentsService.SqlAttachmentsFldName);
        colName.AllowDBNull = false;
        // 260 matches the usual Windows MAX_PATH length.
        colName.MaxLength = 260;
        colName.DataType = typeof(string);
        dtTable.Columns.Add(colName);
      }
    }

    /// <summary>
    /// Update the canonica from the pervasive dataset.
    /// </summary>
    /// <param name="dsPervasive">The fully populated pervasive dataset.</param>
    /// <param name="dsCanonical">The non-pervasive canonical dataset.</param>
    /// <param name="fieldName">Field name from dataset.</param>
    private static void UpdateCanonicalFromPervasive(DataSet dsPervasive, DataSet dsCanonical, string fieldName)
    {
      if (dsPervasive.Tables.Count > 0)
      {
        DataTable dtPervasive = dsPervasive.Tables[0];
        if ((dtPervasive.Rows != null) && (dtPervasive.Rows.Count > 0))
        {
          DataRow drPervasive = dtPervasive.Rows[0];
          // Only the first pervasive row is read; it holds every item in one delimited field.
          string sValue = ((drPervasive.RowState == DataRowState.Deleted) ?
              drPervasive[fieldName, DataRowVersion.Original] : drPervasive[fieldName]).ToString();
          if (!string.IsNullOrEmpty(sValue))
          {
            // Example: "a|b" becomes two canonical rows; "a||b" produces an empty middle row.
            string[] splitData = sValue.Split(new char[] { NotesAndAttachmentsBase.PervasiveNotesAndAttachsDelim });
            foreach (string sEachData in splitData)
            {
              DataRow drCanonical = dsCanonical.Tables[0].NewRow();

              // Set the data field
              drCanonical[fieldName] = sEachData;

              //copy all other non-data fields:
              CopyAllColumnValuesExcluding(dtPervasive.Columns, drPervasive, drCanonical, fieldName);

              // The row must be added before Delete or SetModified, because both throw on a
              // detached row.
              dsCanonical.Tables[0].Rows.Add(drCanonical);

              switch (drPervasive.RowState)
              {
                case DataRowState.Deleted:
                  drCanonical.Delete();
                  break;

                case DataRowState.Modified:
                  if (drCanonical.RowState == DataRowState.Unchanged)
                  {
                    // SetModified only works on Unchanged rows; a freshly added row stays Added so
                    // it saves as an insert.
                    drCanonical.SetModified();
                  }
                  break;

                default:
                  // An unchanged pervasive row makes its canonical rows unchanged, so nothing is
                  // saved.
                  drCanonical.AcceptChanges();
                  break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Copies all of the column values excluding a specific column from one datarow to another datarow.
    /// </summary>
    /// <param name="cols">Columns of source dataset.</param>
    /// <param name="drSrc">Source dataset.</param>
    /// <param name="drDest">Destination dataset.</param>
    /// <param name="fldNameToExclude">Column name to exclude.</param>
    private static void CopyAllColumnValuesExcluding(DataColumnCollection cols, DataRow drSrc, DataRow drDest, string fldNameToExclude)
    {
      foreach (DataColumn colPervasive in cols)
      {
        if (colPervasive.ColumnName != fldNameToExclude)
        {
          // Deleted source rows only expose their Original version; reading the current value
          // would throw.
          drDest[colPervasive.ColumnName] = (drSrc.RowState == DataRowState.Deleted) ?
              drSrc[colPervasive.ColumnName, DataRowVersion.Original] : drSrc[colPervasive.ColumnName];
        }
      }
    }
    #endregion
  }
}
