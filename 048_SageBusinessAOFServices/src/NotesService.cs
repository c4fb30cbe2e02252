using System.Data;
using System.Collections;
using System.Collections.Specialized;
using Sage.AOF;
using Sage.Diagnostics;

namespace Sage.Business.AOF.Services
{
    /// <summary>
    /// NotesService is responsible for reading or updating the individual Notes for various STO data items.
    /// This is a low-level service. Callers should instead use the NotesAndAttachmentsBase methods provided by
    /// the individual data item classes.
    /// </summary>
    /// 
    /// <remarks>
    /// <para> Failure modes: the service constructors throw an exception if a required argument is missing or empty.</para>
    /// 
    /// <para> When the notes come from a Pervasive data source, the DataSet carries the pervasive data
    /// extended property and notes are counted from the non-deleted rows whose Notes field is populated.</para>
    /// </remarks>
    /// 
    /// <example>
    /// <code>
    ///     NotesService service = new NotesService(operationName);
    ///     DataSet ds = service.GetNotes(stoRow);
    ///     
    ///     DataTable notesTable = ds.Tables[0];
    ///     NotesService.AddNewNote(false, stoRow, notesTable, "This is a new note");
    ///     
    ///     service.UpdateNotes(stoRow, ds);
    /// </code>
    /// </example>
    public class NotesService : NotesAndAttachmentsBase
    {
        /// <summary>
        /// Name for data table containing Notes information
        /// </summary>
        public const string SqlNotesTableName = "Notes_SQL";

        /// <summary>
        /// Notes field name
        /// </summary>
        public const string SqlNotesFldName = "Notes";

        /// <summary>
        /// Notes Id field name
        /// </summary>
        public const string SqlNotesFldId = "NoteId";

        /// <summary>
        /// Notes Timestamp field name
        /// </summary>
        public const string SqlNotesFldTimestamp = "NoteTimestamp";

        /// <summary>
        /// Notes Guid field name
        /// </summary>
        public const string SqlNotesFldGuid = "NoteGuid";

        /// <summary>
        /// Name for data table containing Notes information in the context of Pervasive
        /// </summary>
        public const string PervasiveNotesTableName = "Notes_Pervasive";

        /// <summary>
        /// Notes field name
        /// </summary>
        public const string PervasiveNotesFldName = "Notes";
        
        private NotesService()
        {
        }

        /// <summary>
        /// Constructor to specify explicitly the OperationName to use, this implicitly also defines the EntityName to use.
        /// The default Session is used for the connection.
        /// </summary>
        /// <param name="operationName">The operation that should be used when making AOF calls; also defines the business entity</param>
        public NotesService(string operationName)
        {
            // An empty or missing operation name is rejected before any service state is set up,
            // so a failed construction leaves nothing half-initialized.
            ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "NotesService.NotesService");

            // An empty named file name is passed here because this overload does not take one; a
            // null entity service leaves the choice of service to InitializeService.
            InitializeService(operationName, "", Session, null);
        }

        /// <summary>
        /// Constructor to specify explicitly the OperationName to use, and also specify the EntityService to use. This
        /// implicitly also defines the EntityName to use.
        /// </summary>
        /// <param name="operationName">The operation that should be used when making AOF calls; also defines the business entity</param>
        /// <param name="entityService">The entity service that is used to read and update the entity data.</param>
        public NotesService(string operationName, IEntityService entityService)
        {
            ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "NotesService.NotesService");
            ArgumentValidator.ValidateNonNullReference(entityService, "entityService", "NotesService.NotesService");

            // The supplied entity service is passed through so reads and updates go through it
            // rather than one chosen by InitializeService.
            InitializeService(operationName, "", Session, entityService);
        }

        /// <summary>
        /// Constructor to specify explicitly the OperationName and connectionInfo to use, where default values are used
        /// for the other parameters.
        /// </summary>
        /// <param name="operationName">Operation that should be used when making AOF calls; also defines the business entity</param>
        /// <param name="connectionInfo">Connection information for making AOF calls</param>
        public NotesService(string operationName, ISession connectionInfo)
        {
            ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "NotesService.NotesService");
            ArgumentValidator.ValidateNonNullReference(connectionInfo, "connectionInfo", "NotesService.NotesService");

            // The caller's session replaces the default Session for all AOF calls made by this
            // instance.
            InitializeService(operationName, "", connectionInfo, null);
        }
        
        /// <summary>
        /// Constructor to specify explicitly the OperationName and the namedFileName to use.
        /// The default Session is used for the connection.
        /// </summary>
        /// <param name="operationName">The operation that should be used when making AOF calls; also defines the business entity</param>
        /// <param name="namedFileName">The namedFileName that should be used when making AOF calls</param>
        public NotesService(string operationName, string namedFileName)
        {
            ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "NotesService.NotesService");
            ArgumentValidator.ValidateNonEmptyString(namedFileName, "namedFileName", "NotesService.NotesService");

            // Unlike the operation name alone, this overload requires a non-empty named file name,
            // so an empty string throws instead of falling back to the empty default.
            InitializeService(operationName, namedFileName, Session, null);
        }

        /// <summary>
        /// Constructor to specify explicitly the OperationName, namedFileName, and connectionInfo
        /// </summary>
        /// <param name="operationName">Operation that should be used when making AOF calls; also defines the business entity</param>
        /// <param name="namedFileName">The namedFileName that should be used when making AOF calls</param>
        /// <param name="connectionInfo">Connection information for making AOF calls</param>
        public NotesService(string operationName, string namedFileName, ISession connectionInfo)
        {
            ArgumentValidator.ValidateNonEmptyString(operationName, "operationName", "NotesService.NotesService");
            ArgumentValidator.ValidateNonEmptyString(namedFileName, "namedFileName", "NotesService.NotesService");
            ArgumentValidator.ValidateNonNullReference(connectionInfo, "connectionInfo", "NotesService.NotesService");

            InitializeService(operationName, namedFileName, connectionInfo, null);
        }

        /// <summary>
        /// Retrieve all Notes on a specified STO business record.
        /// </summary>
        /// <param name="stoEntity">The System.Data.DataRow of the STO business record whose notes are wanted.</param>
        /// <returns>
        /// A DataSet holding the notes of the record, where each row of the notes table is a note.
        /// </returns>
        public DataSet GetNotes(DataRow stoEntity)
        {
            ArgumentValidator.ValidateNonNullReference(stoEntity, "stoEntity", "NotesService.GetNotes");

            // The parameters used to select the notes are derived from the STO row itself, so the
            // row must carry the values GetParameters reads.
            Hashtable parameters = GetParameters(stoEntity);

            // The final false is passed unchanged to GetEntity; the DataSet returned is the one
            // UpdateNotes later expects back.
            return EntityService.GetEntity(EntityName, OperationName, parameters, false);
        }

        /// <summary>
        /// Retrieve the number of notes in a notes DataSet.
        /// </summary>
        /// <param name="notes">System.Data.DataSet with note text.</param>
        /// <returns>The number of notes in the data set (as an integer).</returns>
        static public int GetNumberOfNotes(DataSet notes)
        {
            ArgumentValidator.ValidateNonNullReference(notes, "notes", "NotesService.GetNumberOfNotes");
            // Validation runs before the Pervasive check so an empty DataSet throws rather than
            // being counted as zero notes.
            ValidateNotesDataSet(notes);

            // Only the presence of the extended property matters, not its value; BuildEntityData
            // in PervasiveEntityBuilderHelper adds it under the key "IsPervasiveData".
            bool isPervasiveData = notes.ExtendedProperties.Contains(ExtPropNameIsPervasiveData);
            if (isPervasiveData)
            {
                // Pervasive data may hold rows with an empty Notes field, so rows are filtered
                // instead of simply counted.
                return GetNumberOfNotesPervasive(notes);
            }

            return GetNumberOfRows(notes);
        }

        /// <summary>
        /// Update the specified STO data item to include the indicated set of notes, using the
        /// connection settings encapsulated in the NotesService constructor.
        /// A Pervasive concurrency check is made before the update.
        /// </summary>
        /// <param name="stoEntity">The System.Data.DataRow of the STO business record whose notes are updated.</param>
        /// <param name="notes">The DataSet to save, retrieved using GetNotes,
        /// then manipulated programmatically with new or changed notes.</param>
        public void UpdateNotes(DataRow stoEntity, DataSet notes)
        {
            ArgumentValidator.ValidateNonNullReference(stoEntity, "stoEntity", "NotesService.UpdateNotes");
            ArgumentValidator.ValidateNonNullReference(notes, "notes", "NotesService.UpdateNotes");
            ValidateNotesDataSet(notes);

            // This overload always performs the Pervasive concurrency check; use the
            // three-argument overload to skip it.
            InternalUpdateNotes(stoEntity, notes, true);
        }

        /// <summary>
        /// Update the specified STO data item to include the indicated set of notes, using the
        /// connection settings encapsulated in the NotesService constructor.
        /// </summary>
        /// <param name="stoEntity">The System.Data.DataRow of the STO business record whose notes are updated.</param>
        /// <param name="notes">The DataSet to save, retrieved using GetNotes,
        /// then manipulated programmatically with new or changed notes.</param>
        /// <param name="doPervasiveConcurrencyCheck">If true a Pervasive concurrency check is made before the update.
        /// </param>
        public void UpdateNotes(DataRow stoEntity, DataSet notes, bool doPervasiveConcurrencyCheck)
        {
            ArgumentValidator.ValidateNonNullReference(stoEntity, "stoEntity", "NotesService.UpdateNotes");
            ArgumentValidator.ValidateNonNullReference(notes, "notes", "NotesService.UpdateNotes");
            ValidateNotesDataSet(notes);

            InternalUpdateNotes(stoEntity, notes, doPervasiveConcurrencyCheck);
        }

        /// <summary>
        /// Make sure there's at least one DataTable in the DataSet representing Notes.
        /// </summary>
        /// <param name="notes">The notes DataSet to check.</param>
        public static void ValidateNotesDataSet(DataSet notes)
        {
            // The method name reported here is UpdateNotes even when called from GetNumberOfNotes
            // or from outside.
            ArgumentValidator.ValidateNonNullReference(notes, "notes", "NotesService.UpdateNotes");

            // Only the table count is checked; later code reads Tables[0] and assumes it is the
            // notes table.
            if (notes.Tables.Count < 1)
            {
                throw new System.ArgumentException(Resources.errMsgInvalidTableCount);
            }
        }
        /// <summary>
        /// A helper method to append a new note to the end of the current list of notes.
        /// </summary>
        /// 
        /// <example>
        /// <code>
        ///     NotesService service = new NotesService(operationName);
        ///     DataSet ds = service.GetNotes(drStoItem);
        ///     DataTable noteTable = ds.Tables[0];
        ///     
        ///     NotesService.AddNewNote(false, drStoItem, noteTable, "This is my new note.");
        ///     service.UpdateNotes(drStoItem, ds);
        /// </code>
        /// </example>
        ///
        /// <param name="isPervasive">Determines indicator if pervasive.</param>
        /// <param name="drStoItem">
        /// The System.Data.DataRow of the STO business record.
        /// Its values are used to stamp the matching columns of the new note row.
        /// </param>
        /// <param name="dtNote">
        /// The System.Data.DataTable where the notes are stored.
        /// </param>
        /// <param name="newNoteValue">
        /// The text of the new note added to dtNote.
        /// </param>
        public static void AddNewNote(bool isPervasive, DataRow drStoItem, DataTable dtNote, string newNoteValue)
        {
            ArgumentValidator.ValidateNonNullReference(drStoItem, "drStoItem", "NotesService.AddNewNote");
            ArgumentValidator.ValidateNonNullReference(dtNote, "dtNote", "NotesService.AddNewNote");
            ArgumentValidator.ValidateNonNullReference(newNoteValue, "newNoteValue", "NotesService.AddNewNote");

            //Add our new note
            DataRow newRow = dtNote.NewRow();

            // The text always goes into the column named "Notes", which is also the value of
            // PervasiveNotesFldName, so the same column name serves both data stores.
            newRow[SqlNotesFldName] = newNoteValue;

            //Fill the values into the newRow that apply to the business record.
            FillNonNoteRowValuesFromStoItem(newRow, dtNote.Columns, drStoItem);

            //If it is just sql context we need to set the GUID to an empty guid.
            if (isPervasive == false)
            {
                // SQL rows get an empty Guid as the note Guid; Pervasive rows leave that column as
                // the new row's default.
                newRow[SqlNotesFldGuid] = System.Guid.Empty;
            }

            // The row is added in the Added state, so it is sent as an insert on the next
            // UpdateNotes.
            dtNote.Rows.Add(newRow);
        }

        /// <summary>
        /// Helper method to extract a description of an STO Item, for error messages and 
        /// similar uses.
        /// </summary>
        /// <param name="drStoItem">The System.Data.DataRow </param>
        /// <returns>A string describing the data item.</returns>
        public static string GetStoItemDescription(DataRow drStoItem)
        {
            ArgumentValidator.ValidateNonNullReference(drStoItem, "drStoItem", "NotesService.GetStoItemDescription");

            // The note-specific columns are excluded so the description reflects only the business
            // record fields.
            StringCollection ignoredColumns = new StringCollection();
            ignoredColumns.Add(SqlNotesFldName);
            ignoredColumns.Add(SqlNotesFldGuid);
            ignoredColumns.Add(SqlNotesFldId);
            ignoredColumns.Add(SqlNotesFldTimestamp);

            return GetStoItemDescription(drStoItem, ignoredColumns);
        }

        /// <summary>
        /// Retrieve the number of notes in a pervasive notes DataSet.
        /// </summary>
        /// <param name="notes">System.Data.DataSet with pervasive note text.</param>
        /// <returns>The number of pervasive notes in the data set (as an integer).</returns>
        static private int GetNumberOfNotesPervasive(DataSet notes)
        {
            // Unlike the public entry point, this returns 0 for a null or table-less DataSet
            // instead of throwing.
            if (notes == null ||
                notes.Tables == null ||
                notes.Tables.Count == 0 ||
                notes.Tables[0].Rows == null)
            {
                return 0;
            }

            var count = 0;
            foreach (DataRow dr in notes.Tables[0].Rows)
            {
                // Any non-deleted row that has the Notes field populated is counted as a note.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // A DBNull value converts to an empty string here, so null notes are not
                    // counted.
                    string dr_items = dr["Notes"].ToString();
                    if (dr_items != null && dr_items != "")
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// The place where AOF is called to update the notes on the supplied STO entity.
        /// </summary>
        /// <param name="stoEntity">The STO entity whose notes should be updated.</param>
        /// <param name="notes">The DataSet to save, retrieved using GetNotes,
        /// then manipulated programmatically with new or changed notes.</param>
        /// <param name="doPervasiveConcurrencyCheck">If true a Pervasive concurrency check is made before the update.
        /// </param>
        private void InternalUpdateNotes(DataRow stoEntity, DataSet notes, bool doPervasiveConcurrencyCheck)
        {
            if (doPervasiveConcurrencyCheck)
            {
                // The check runs before the update so a conflict stops the save before anything is
                // written.
                CheckForPervasiveConcurrencyError(stoEntity, notes);
            }

            // Null is passed instead of stoEntity, so the update parameters do not depend on the
            // STO row; the row is used only for the concurrency check.
            Hashtable parameters = GetParameters(null);
            EntityService.UpdateEntity(notes, parameters, null, false);
        }

        /// <summary>
        /// Copy the values from an STO Item row into the non-note columns from a given table.
        /// </summary>
        /// <param name="drNewRow">The row to copy the values into.</param>
        /// <param name="columns">The set of columns to replace from the STO row.</param>
        /// <param name="drStoItem">The row to copy the values from.</param>
        private static void FillNonNoteRowValuesFromStoItem(DataRow drNewRow, DataColumnCollection columns, DataRow drStoItem)
        {
            foreach (DataColumn dc in columns)
            {
                // The Notes column is left as set by AddNewNote; copying it from the STO row would
                // overwrite the new note text.
                if (dc.ColumnName == SqlNotesFldName)
                {
                    //SKip the Notes column since we want to add new notes to this list.
                    continue;
                }

                //Find the Column in the STO row to copy the value from.

                foreach (DataColumn dcStoColumn in drStoItem.Table.Columns)
                {
                    if (dcStoColumn.ColumnName == dc.ColumnName)
                    {
                        // For example, if the notes table has a column that also exists in the STO
                        // row, that value is copied into the new note so it stays linked to its
                        // record.
                        drNewRow[dcStoColumn.ColumnName] = drStoItem[dcStoColumn];
                        break;
                    }
                }
            }
        }
    }
}
