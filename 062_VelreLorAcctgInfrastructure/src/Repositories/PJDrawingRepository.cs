  /*
   * Reads and writes PJDrawing records in a Pervasive.SQL file through short-lived GenericRecord
   * objects, each built from the session's data folder, its file number, record number 17 and one
   * lazily created data mapper. OpenSession must run first. While _fileNum is zero, every lookup
   * returns false, null or an empty result, and Add and Update do nothing. Field metadata is read
   * from the file's dictionary and cached per property name. Update refuses to write if the stored
   * DateTimeStamp or Row_ID differs from the caller's copy. Drawings for one job are listed by
   * scanning forward from a Job_Index value.
   */
  using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using VelreLor.AcctgInfrastructure.DataMappers;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJDrawingRepository : RepositoryBase<PJDrawing, PJDrawingKey>, IPJDrawingRepository
    {
        #region Properties

        /// <summary>
        /// Created on first use by the DataMapper property and then reused for every record this
        /// repository builds.
        /// </summary>
        private PJDrawingDataMapper _dataMapper;
        /// <summary>
        /// Maps column-style property names to display text for GetHumanReadableDescription, for
        /// example "Draw_Revision" to "Revision". Lookups are case-sensitive and must use the
        /// underscored form.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>{
        	{ "Drawing_Index", "Drawing Index" }, 
			{ "Job_Index", "Job Index" }, 
			{ "Discipline", "Discipline" }, 
			{ "Number", "Number" }, 
			{ "Number_Sort_Key", "Number Sort Key" }, 
			{ "Draw_Revision", "Revision" }, 
			{ "Draw_Revision_Sort_Key", "Revision Sort Key" }, 
			{ "Sketch", "Sketch" }, 
			{ "Sketch_Sort_Key", "Sketch Sort Key" }, 
			{ "Date", "Date" }, 
			{ "Drawing_Title", "Drawing Title" }, 
			{ "Current", "Current" }, 
			{ "Comments", "Comments" }, 
			{ "Cost_Impact", "Cost Impact" }, 
			{ "Amount", "Amount" }, 
			{ "Schedule_Impact", "Schedule Impact" }, 
			{ "Time", "Time" }, 
			{ "Source_Type", "Source Type" }, 
			{ "Source_Number", "Source Number" }, 
			{ "Source_Date", "Source Date" }, 
			{ "Source_Received_Date", "Source Received Date" }, 
			{ "Percent_Complete", "Percent Complete" }, 
			{ "Status", "Status" }, 
			{ "Status_Date", "Status Date" }, 
			{ "Approved", "Approved" }, 
			{ "Approved_Date", "Approved Date" }, 
			{ "Size", "Size" }, 
			{ "Scale", "Scale" }, 
			{ "Area", "Area" }, 
			{ "Misc_1", "Misc 1" }, 
			{ "Misc_2", "Misc 2" }, 
			{ "Operator_Stamp", "Operator Stamp" }, 
			{ "Row_ID", "Row ID" }, 
			{ "Row_Version", "Row Version" }
		};
        /// <summary>
        /// Caches field definitions by property name. Only lookups that succeed are stored here.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Stamped onto fetched and initialized entities, and returned by QualifiedName.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDrawingRepository";
        private const int RecordNum = 17;

        /// <summary>
        /// The mapper gets GetFieldDef as a callback, so the mapper and this repository's field
        /// cache work against the same file dictionary.
        /// </summary>
        private PJDrawingDataMapper DataMapper { get { return _dataMapper ?? (_dataMapper = new PJDrawingDataMapper(GetFieldDef)); } }
        #endregion //Properties

        #region Constructor

        public PJDrawingRepository()
        {
            // no-op
        }

        /// <summary>
        /// Opens a Pervasive.SQL file
        /// </summary>
        /// <param name="connection">IPervasiveConnect object that has the data path and file number encapsulated</param>
        public PJDrawingRepository(IPervasiveConnect connection)
        {
            // The file number is looked up by the name "DOCUMENT.PJD", so the connection must know
            // that file.
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD"));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Each GenericRecord built later uses this folder, opened in CursorMode.Control.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Control);
            _fileNum = fileNum;
        }

        #endregion //Constructor

        #region Implementation of IRepository

        /// <summary>
        /// Checks if the entity exists
        /// </summary>
        /// <param name="key">Unique identification key of the class</param>
        public bool Exists(PJDrawingKey key)
        {
            // With no file open the method reports false instead of touching the database.
            if (_fileNum == 0) return false;
            // Only the primary key is set on the probe entity, because the lookup goes by key.
            var retrieveRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDrawing() { PrimaryKey = key } };
            return retrieveRecord.Exists();
        }

        /// <summary>
        /// Gets the entity with the selected unique identification key
        /// </summary>
        /// <param name="key">Unique identification key of the class</param>
        /// <returns>Data layer class object</returns>
        public override PJDrawing Get(PJDrawingKey key)
        {
            if (_fileNum != 0)
            {
                // The record starts with an entity that holds only the key, and FetchEQ fills it
                // in from the matching stored row.
                var retrieveRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDrawing() { PrimaryKey = key } };

                if (retrieveRecord.FetchEQ())
                {
                    retrieveRecord.Data.RepositoryQualifiedName = QName;
                    return retrieveRecord.Data;
                }
            }
            // Covers both a missing session and a key with no matching record; callers must check
            // for null.
            return null;
        }

        /// <summary>
        /// Adds the entity to the repository. Throws an exception if there is an error.
        /// </summary>
        /// <param name="entity">Data layer object</param>
        public override void Add(PJDrawing entity)
        {
            if (_fileNum == 0) return;
            // Row_ID is cleared before the insert, so a Row_ID the caller supplies is never
            // written.
            entity.Row_ID = null;
            var addRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            addRecord.Insert();

            // Reading the record back by key confirms the insert. If it cannot be found, a
            // DataException is thrown.
            if (!addRecord.FetchEQ())
            {
                throw new DataException(string.Format("Data Conflict: PJDrawing could not be added."));
            }
        }

        /// <summary>
        /// Delete an entity with the specified unique identification key
        /// </summary>
        /// <param name="key">Unique identification key of the class</param>
        public override void Remove(PJDrawingKey key)
        {
            if (_fileNum != 0)
            {
                var removeRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDrawing() { PrimaryKey = key } };

                // A key with no stored record is skipped silently, without an error.
                if (removeRecord.Exists(true))
                {
                    removeRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Update an existing entity
        /// </summary>
        /// <param name="entity">Data layer class object</param>
        public override void Update(PJDrawing entity)
        {
            if (_fileNum == 0) return;
            // The stored row is loaded by the entity's key so it can be compared with the caller's
            // copy before anything is overwritten.
            var updateRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDrawing() { PrimaryKey = entity.PrimaryKey } };

            if (updateRecord.FetchEQ(true))
            {
                // Optimistic concurrency check: if the stored row was saved after the caller read
                // it, the timestamps differ. The exception then carries the current stored data so
                // the caller can reconcile.
                if (!updateRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    // Records held by FetchEQ(true) are released before throwing, so a rejected
                    // update does not leave them locked.
                    updateRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), updateRecord.Data);
                }

                // Row_ID may not change, so an entity whose Row_ID differs from the stored one is
                // rejected even when the timestamps match.
                if (!updateRecord.Data.Row_ID.Equals(entity.Row_ID))
                {
                    updateRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), updateRecord.Data);
                }

                updateRecord.Data = entity;
                updateRecord.Update();
                // The row is read back after writing. Its result is not checked.
                updateRecord.FetchEQ();
                return;
            }
            // Reached only when no record has the entity's key. This exception carries no stored
            // object.
            throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJDrawing does not exist."));
        }
        public ushort GetFieldLength(string propertyName)
        {
            // When no definition is found, this returns the length of a default FieldDef.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            // This default is returned when there is no session or the lookup fails. It is not
            // cached, so the next call tries the dictionary again.
            var returnValue = new FieldDef();

            if (_fileNum != 0)
            {
                try
                {
        
                    var GenericRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    // The property name is first turned into the file's field name, then into a
                    // field number, and then into that field's definition.
                    string propName = DataMapper.GetFieldMapping(propertyName);
                    var fieldId = GenericRecord.Dictionary.GetFieldNum(propName);
                    returnValue = GenericRecord.Dictionary.GetFieldDef(fieldId);
                    _fieldDefs.Add(propertyName, returnValue);
                }
                catch (Exception)
                {
                }
            }
            return returnValue;
        }

        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            // If the lookup fails, this empty ItemAlpha is returned without IDs.
            var itemAlpha = new ItemAlpha();

            if (_fileNum != 0)
            {
                try
                {
        
                    var GenericRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string propName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = GenericRecord.Dictionary.GetFieldNum(propName);

                    itemAlpha = GenericRecord.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // The file, field and item IDs are stamped onto the result, so it records
                    // where its text came from.
                    itemAlpha.FieldID = fieldNum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                }
            }
            return itemAlpha;
        }

        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            // An exception part way through the loop still returns the items collected up to that
            // point.
            var retValue = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
        
                    var GenericRecord = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string propName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = GenericRecord.Dictionary.GetFieldNum(propName);

                    var fieldDef = GenericRecord.Dictionary.GetFieldDef(fieldNum);

                    // Items are numbered from 1 to NumItems inclusive. For example, NumItems 3
                    // yields items 1, 2 and 3, and NumItems 0 yields an empty list.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var itemAlpha = GenericRecord.Dictionary.GetItemAlpha(fieldNum, i);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;
                        retValue.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                }
            }
            return retValue;
        }

        /// <summary>
        /// GetPropertyDescription
        /// </summary>
        /// <param name="propertyName">The property data to match up from</param>
        /// <returns>string description of the PJDrawing found or null if not found</returns>
        public string GetHumanReadableDescription(string propertyName)
        {
            // Unlike the other lookups, this one throws on null. An unknown name returns null
            // instead.
            if (propertyName == null) throw new ArgumentNullException("propertyName");
            string retValue;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out retValue);
            return retValue;
        }

        #endregion //Implementation of IRepository
        #region implementation of IEnhancedRepository
        public override void Initialize(PJDrawing entity)
        {
             // Gives a new entity the same qualified name that Get stamps on fetched ones, and
             // marks it Added.
             entity.RepositoryQualifiedName = QualifiedName;
             entity.EditedState = EditedState.Added;
        }

		public string GetFieldNameForProperty(string propertyName)
		{
		  // Passes the property name straight to the data mapper, with no check that a field
		  // exists.
		  return DataMapper.GetFieldMapping(propertyName);
		}

        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }
        #endregion
        #region "Public Methods"

        public IEnumerable<PJDrawing> Get(double key, int take)
        {
            // Returns null, not an empty list, when there is no session or take is not positive. A
            // job with no drawings returns an empty list.
            if(_fileNum == 0 || take <= 0)
            {
                return null;
            }

            var list = new List<PJDrawing>();
            if (_fileNum != 0 && take > 0)
            {
                // The scan starts at the first record whose Job_Index is greater than or equal to
                // the key. The same argument 29 is passed to both FetchGE and FetchNext.
                var record = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDrawing() { Job_Index = key } };
                bool found = record.FetchGE(29);
                // found is tested first, so take is only counted down while records remain. With
                // take 2 and five matching drawings, two are returned. The scan stops at the first
                // record with a different Job_Index.
                while (found && take-- > 0 && record.Data.Job_Index.Equals(key))
                {
                    list.Add(record.Data);
                    // A new entity is assigned before each FetchNext. Otherwise the next fetch
                    // could overwrite the object already added to the list.
                    record.Data = new PJDrawing();
                    found = record.FetchNext(29);
                }
            }
            return list;
        }

        public IEnumerable<PJDrawing> GetList(double key)
        {
            if(_fileNum == 0)
            {
                // As in the limited Get, null here means there is no session, not that no drawings
                // were found.
                return null;
            }

            var list = new List<PJDrawing>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJDrawing>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDrawing() { Job_Index = key } };
                var found = record.FetchGE(29);
                // Same scan as the limited Get, with no count limit. It ends at the end of the
                // file or at the first record with another Job_Index.
                while (found && record.Data.Job_Index.Equals(key))
                {
                    list.Add(record.Data);
                    record.Data = new PJDrawing();
                    found = record.FetchNext(29);
                }
            }
            return list;
        }

        #endregion "Public Methods"
    }
}
