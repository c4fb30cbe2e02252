/*
 * Reads and writes job-local rows in the SYSTEM.PRS file and describes that file's fields. Each
 * call builds a short-lived GenericRecord from the stored file number, data folder, record number
 * and mapper. When the file number is 0, every operation is a no-op or returns an empty default.
 * Add and Update re-fetch by the key after writing. Update rejects edits whose DateTimeStamp or
 * Row_ID no longer match the stored row. Field metadata lookups go through the lazily built data
 * mapper and are cached per property name.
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
    public class PRSJobLocalRepository : RepositoryBase<PRSJobLocal, PRSJobLocalKey>, IPRSJobLocalRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRSJobLocalRepository";
        /// <summary>
        /// Record number passed to every GenericRecord this class builds.
        /// </summary>
        private const int RecordNum = 14;
        private PRSJobLocalDataMapper _dataMapper;
        /// <summary>
        /// Cache of field definitions keyed by property name; only successful lookups are stored,
        /// so failures are retried on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        public PRSJobLocalRepository()
        {
        }

        /// <summary>
        /// Opens its own folder in browser cursor mode from the connection's folder path.
        /// </summary>
        public PRSJobLocalRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }

        /// <summary>
        /// Uses the caller's data folder as is and only takes the file number from the connection.
        /// </summary>
        public PRSJobLocalRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("SYSTEM.PRS", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Browser, "", "");
            _fileNum = fileNum;
        }

        public bool Exists(PRSJobLocalKey key)
        {
            // A file number of 0 means the file is unavailable, so the key is reported as absent
            // rather than throwing.
            if (_fileNum == 0)
            {
                return false;
            }

            var rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PRSJobLocal {PrimaryKey = key}};
            return rec.Exists(0);
        }

        public override PRSJobLocal Get(PRSJobLocalKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PRSJobLocal> rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PRSJobLocal {PrimaryKey = key}};
                if (rec.FetchEQ(0))
                {
                    // Stamps the fetched entity with this repository's name so later calls can
                    // tell which repository loaded it.
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }
            }
            return null;
        }
        
        public override void Add(PRSJobLocal entity)
        {
            if (_fileNum == 0)
            {
                return;
            }
            // Row_ID is cleared before the insert, so any value the caller set is not written.
            entity.Row_ID= null;

            var rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
            rec.Insert();
            // Reading the row back by its key confirms the insert landed; if the read fails, the
            // add surfaces as a DataException.
            if (rec.FetchEQ(0) == false)
            {
                throw new DataException(string.Format("Data Conflict: PRSJobLocal could not be added."));
            }
        }

        public override void Remove(PRSJobLocalKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PRSJobLocal> rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PRSJobLocal {PrimaryKey = key}};
                if (rec.Exists(0, true))
                {
                    rec.Delete();
                }
            }
        }

        public override void Update(PRSJobLocal entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            // Only the primary key is loaded here, so the stored row is read fresh for the
            // concurrency checks below.
            GenericRecord<PRSJobLocal> rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PRSJobLocal
                {
                    PrimaryKey = entity.PrimaryKey
                }
            };
            if (rec.FetchEQ(0, true) == false)
            {
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  PRSJobLocal does not exist."), null);
            }
            // Optimistic concurrency: if the stored DateTimeStamp differs from the one the caller
            // loaded, someone else saved first. Locks are released and the current stored data
            // rides on the exception.
            if (rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp) == false)
            {
                rec.UnlockAllRecords();
                throw new DataConflictWithObjectException(
                    string.Format("Data Conflict:  DateTimeStamp has changed."), rec.Data);
            }
            // Row_ID is treated as immutable; a mismatch is rejected the same way as a stale
            // timestamp.
            if (rec.Data.Row_ID.Equals(entity.Row_ID) == false)
            {
                rec.UnlockAllRecords();
                throw new DataConflictWithObjectException(
                    string.Format("Data Conflict:  Row_ID cannot be changed."), rec.Data);
            }

            rec.Data = entity;
            rec.Update();
            // Re-reads the row after the update, through the record whose Data was just set to the
            // caller's entity.
            rec.FetchEQ(0);

        }

        public ushort GetFieldLength(string propertyName)
        {
            // The cast truncates any length above 65535. An unresolvable property yields the
            // length of a new, empty FieldDef.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// The data mapper is built with this method as its callback, and this method also asks the
        /// mapper for field names, so the two must not call each other for the same property
        /// without end.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName) 
        {
            if(_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }
            FieldDef result = new FieldDef();

            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PRSJobLocal> rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = rec.Dictionary.GetFieldNum(fieldName);
                    result = rec.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, result);
                }
                catch (Exception)
                {
                }
            }
            return result;

        }

        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha result = new ItemAlpha();

            if (_fileNum != 0)
            {
                try
                {
                    // Builds a fresh record for each call. Any failure returns a bare ItemAlpha
                    // with no field, file or item IDs set.
                    GenericRecord<PRSJobLocal> rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = rec.Dictionary.GetFieldNum(fieldName);
                    result = rec.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    result.FieldID = fieldNum;
                    result.FileID = _fileNum;
                    result.ItemID = itemNumber;
                }
                catch (Exception)
                {
                }

            }
            return result;
        }

        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> result = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PRSJobLocal> rec = new GenericRecord<PRSJobLocal>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = rec.Dictionary.GetFieldNum(fieldName);
                    FieldDef fieldDef = rec.Dictionary.GetFieldDef(fieldNum);
                    // Items are numbered from 1 to NumItems inclusive; for example, NumItems 3
                    // gives items 1, 2 and 3. If a lookup throws partway through, the items
                    // gathered so far are returned.
                    for (int itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
                    {
                        ItemAlpha item = rec.Dictionary.GetItemAlpha(fieldNum, itemNum);
                        item.FieldID = fieldNum;
                        item.FileID = _fileNum;
                        item.ItemID = itemNum;
                        result.Add(item);
                    }
                }
                catch (Exception)
                {
                }                
            }
            return result;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            // Unknown names return null rather than throwing; only a null name is rejected.
            if (propertyName == null) throw new ArgumentNullException(nameof(propertyName));
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var descrip);
            return descrip;
        }

        /// <summary>
        /// Display labels for the entity's six mapped properties, used by
        /// GetHumanReadableDescription.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            {"Union_ID", "Union ID"},
            {"Job", "Job"},
            {"Union_Local", "Union Local"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"}
        };

        public override void Initialize(PRSJobLocal entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            // Marks a caller-built entity as new before it is saved.
            entity.EditedState = EditedState.NEW;
        }

        public override string QualifiedName { get { return QName; } }

        #region IPRSJobLocalRepository Members


        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        #endregion

        private PRSJobLocalDataMapper DataMapper
        {
            // Created on first use and passed GetFieldDef, so field lookups can run before any
            // record is fetched.
            get { return _dataMapper ?? (_dataMapper = new PRSJobLocalDataMapper(GetFieldDef)); }
        }
    }
}
