/*
 * Reads and writes PJCorrespondence records in a file-based transactional store through
 * GenericRecord, with PJCorrespondenceDataMapper translating entity properties to record field
 * names. A session must be opened first, by the connection constructor or OpenSession, to set the
 * data folder and file number that every later call uses. A file number of zero makes reads return
 * false, null or empty results and makes writes do nothing. Each CRUD call builds a fresh
 * GenericRecord, loads the primary key into its Data, and then fetches, inserts, updates or
 * deletes. The metadata methods map a property name to a field name and query the record's
 * dictionary, caching successful field definitions per property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Implementation of IPJCorrespondenceRepository that provides POCO RepositoryEntityBase 
	/// objects. This repository uses the CRE ORM implmentation instead of CRE's DMF DMP.
	/// </summary>
	public class PJCorrespondenceRepository : RepositoryBase<PJCorrespondence, PJCorrespondenceKey>, IPJCorrespondenceRepository
	{
        #region Data Members

        /// <summary>
        /// Stamped onto every entity returned by Get and exposed through QualifiedName, so an
        /// entity can be traced back to this repository.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJCorrespondenceRepository";
        private PJCorrespondenceDataMapper _dataMapper;
        /// <summary>
        /// Every GenericRecord built in this class receives this same record number.
        /// </summary>
        private const int RecordNum = 1;
        /// <summary>
        /// Cache of field definitions keyed by property name; only successful lookups are stored,
        /// so a property whose lookup failed is looked up again on each call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Backs GetHumanReadableDescription; a property name not listed here yields a null
        /// description rather than an error.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> {
                                                    { "Correspondence_Index", "Correspondence Index" },
                                                    { "Job_Index", "Job Index" },
                                                    { "Date", "Date" },
                                                    { "Time", "Time" },
                                                    { "File_Name", "File Name" },
                                                    { "From", "From" },
                                                    { "To", "To" },
                                                    { "Cc", "Cc" },
                                                    { "Subject", "Subject" },
                                                    { "Corr_Status", "Status" },
                                                    { "Due_By", "Due By" },
                                                    { "Urgency", "Urgency" },
                                                    { "Completed_On", "Completed On" },
                                                    { "Resolution", "Resolution" },
                                                    { "Corr_Type", "Type" },
                                                    { "Sent_Via", "Sent Via" },
                                                    { "Comments", "Comments" },
                                                    { "Spec_Section", "Spec. Section" },
                                                    { "Source", "Source" },
                                                    { "To_Sort", "To Sort" },
                                                    { "Cc_Sort", "Cc Sort" },
                                                    { "Subject_Sort", "Subject Sort" },
                                                    { "Resolution_Sort", "Resolution sort" },
                                                    { "Comments_Sort", "Comments Sort" },
                                                    { "Operator_Stamp", "Operator Stamp" },
                                                    { "Row_ID", "Row ID" },
                                                    { "Row_Version", "Row Version" }
                                                        };

        #endregion

        #region RepositoryBase Overrides (with PJCorrespondence Data Mapping to GenericRecord)

        /// <summary>
        /// Default constructor. (Note that the IPervasiveConnect constructor should really be used and 
        /// then the IRepositoryManager should be used with IConsistencyContext to commit the unit of work.)
        /// </summary>
        public PJCorrespondenceRepository()
        {
        }
        
        /// <summary>
        /// IPervasiveConnect constructor
        /// </summary>
        public PJCorrespondenceRepository(IPervasiveConnect connection)
        {
            // If the file number obtained here is zero, every method below treats the file as not
            // accessible.
            OpenSession(connection.dataFolder, connection.GetFileNum("CORRESPONDENCE.PJC", 0));
        }

        /// <summary>
        /// Only records the folder and file number; no record is read until a CRUD or metadata call
        /// builds its own GenericRecord.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Extended, "", "");
            _fileNum = fileNum;
        }

        public bool Exists(PJCorrespondenceKey key)
        {
            if (_fileNum == 0) return false;     // *** Early Exit - File not accessible

            // Only the key is filled in; the rest of the entity is irrelevant to an existence
            // check.
            var genericRecord =
                   new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper)
                       { Data = new PJCorrespondence { PrimaryKey = key } };

            return genericRecord.Exists(0, false);
        }

        public override PJCorrespondence Get(PJCorrespondenceKey key)
        {
            if (_fileNum != 0)
            {
                var genericRecord =
                       new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper)
                           { Data = new PJCorrespondence { PrimaryKey = key } };

                // On a match the fetched record replaces the key-only Data; no match, or no file,
                // falls through to return null.
                if (genericRecord.FetchEQ(0, false))
                {
                    genericRecord.Data.RepositoryQualifiedName = QName;
                    return genericRecord.Data;
                }
            }

            return null;
        }

        public override void Add(PJCorrespondence entity)
        {
            if (_fileNum == 0) return;     // *** Early Exit - File not accessible

            entity.Row_ID = null; // GenericRecord.Insert will generate a new ROW_ID.

            var genericRecord = new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper)
                { Data = entity };
            genericRecord.Insert();

            // If the key just inserted cannot be read back, the add is reported as a data conflict
            // instead of returning silently.
            if (!genericRecord.FetchEQ(0, false))   // Refetch needed to get the generated ROW_ID
                throw new DataException(string.Format("Data Conflict: PJCorrespondence could not be added."));
        }

        public override void Remove(PJCorrespondenceKey key)
        {
            if (_fileNum != 0)
            {
                var genericRecord =
                       new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper)
                           { Data = new PJCorrespondence { PrimaryKey = key } };
                // Passes true as the second argument, as Update's locking fetch does; a key that
                // is not found is ignored, so removing a missing record raises no error.
                if (genericRecord.Exists(0, true))
                    genericRecord.Delete();
            }
        }

        public override void Update(PJCorrespondence entity)
        {
            if (_fileNum == 0) return;      // *** Early Exit - File not accessible

            var genericRecord =
                   new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper)
                       { Data = new PJCorrespondence { PrimaryKey = entity.PrimaryKey } };
            // Fetches with true to take the exclusive lock that the final FetchEQ(0, false)
            // releases; both conflict branches unlock before throwing, so a rejected update does
            // not leave the record locked.
            if (genericRecord.FetchEQ(0, true))
            {
                // Optimistic concurrency check: the caller's entity must carry the DateTimeStamp
                // it was read with, so if another writer saved the record in between, the stamps
                // differ and the stored copy is returned in the exception.
                if (!(genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp)))
                {
                    genericRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), genericRecord.Data);
                }
                // Row_ID is generated on insert and must match the stored value; an entity
                // carrying a different Row_ID is rejected rather than overwriting another row's
                // identity.
                if (!(genericRecord.Data.Row_ID.Equals(entity.Row_ID)))
                {
                    genericRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), genericRecord.Data);
                }

                // The whole caller entity replaces the fetched data, so every mapped field is
                // written, not only changed ones.
                genericRecord.Data = entity;
                genericRecord.Update();
                genericRecord.FetchEQ(0, false); // Release exclusive lock.
            }
            else
            {
                // Unlike the other conflicts, no stored object exists here, so the exception
                // carries null.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJCorrespondence does not exist."), null);
            }
        }
        #endregion


        #region IPJCorrespondenceRepository Implementation
        #region Metadata Methods

        public ushort GetFieldLength(string propertyName)
        {
            // When the lookup fails or no file is open, this is the length of a default FieldDef.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// Uses GenericRecord to retrieve a fields metadata given its repository property name
        /// (for instance, "JobRef" on a DDMapped repository such as the JobRepository).
        /// </summary>
        /// <param name="propertyName">Name of a property on the entity that this repository supports.</param>
        /// <returns>Field metadata for the property in a transaction file.</returns>
        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
                return _fieldDefs[propertyName];  // *** Early Exit - Cached


            // Returned uncached when the file number is zero or the lookup throws.
            var fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    // Use the file and data mapper to get the mapped field name, then use it
                    // to get the field definition from the FileDictionary
                    var genericRecord =
                        new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var recordName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = genericRecord.Dictionary.GetFieldNum(recordName);
                    fieldDef = genericRecord.Dictionary.GetFieldDef(fieldNum);
                    // Reached only after the ContainsKey check above, so the key cannot already be
                    // present.
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                    // Ignore failures.  This happens when we access an optional Extender, for example.
                }
            }

            return fieldDef;
        }

        /// <summary>
        /// On any failure the caller gets a default ItemAlpha with no file, field or item IDs set.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var item = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    // Use the file and data mapper to get the mapped field name, then use it
                    // to get the field definition from the FileDictionary
                    var genericRecord =
                        new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var recordName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = genericRecord.Dictionary.GetFieldNum(recordName);
                    item = genericRecord.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // The IDs are copied onto the item so the caller knows which file, field and
                    // item it came from.
                    item.FieldID = fieldNum;
                    item.FileID = _fileNum;
                    item.ItemID = itemNumber;
                }
                catch (Exception)
                {
                    // Ignore failures.  This happens when we access an optional Extender, for example.
                }
            }

            return item;
        }

        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var items = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var genericRecord =
                        new GenericRecord<PJCorrespondence>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var recordName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = genericRecord.Dictionary.GetFieldNum(recordName);
                    var fieldDef = genericRecord.Dictionary.GetFieldDef(fieldNum);

                    // Items are numbered from 1 through NumItems inclusive; for example, NumItems
                    // of 3 reads items 1, 2 and 3. If a read throws partway, the items gathered so
                    // far are still returned.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var item = genericRecord.Dictionary.GetItemAlpha(fieldNum, i);
                        item.FieldID = fieldNum;
                        item.FileID = _fileNum;
                        item.ItemID = i;

                        items.Add(item);
                    }
                }
                catch (Exception)
                {
                    // Ignore failures.  This happens when we access an optional Extender, for example.
                }
            }

            return items;
        }
        

        public string GetHumanReadableDescription(string propertyName)
        {
            // A null name throws, while an unknown name returns null.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string propertyDescription;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);
            
            return propertyDescription;
        }

        /// <summary>
        /// Touches only the in-memory entity, marking it Added and stamping the repository name;
        /// nothing is written to the file.
        /// </summary>
        public override void Initialize(PJCorrespondence entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            // Needs no open file, since it only asks the data mapper.
            return DataMapper.GetFieldMapping(propertyName);
        }

        #endregion

        public override string QualifiedName
        {
            get { return QName; }
        }

        private PJCorrespondenceDataMapper DataMapper
        {
            get
            {
                // Created on first use and handed GetFieldDef as a callback, so the mapper shares
                // this repository's field-definition cache.
                if (null == _dataMapper) _dataMapper = new PJCorrespondenceDataMapper(GetFieldDef);

                return _dataMapper;
            }
        }
        #endregion
    }
}
