/*
 * Reads and writes commitment change-order records in the DOCUMENT.PJD data file, using the file
 * number and data folder that a constructor or OpenSession sets. Each read or write builds a fresh
 * GenericRecord from that file number, the folder, RecordNum and the data mapper, which is created
 * on first use. A file number of 0 means no file is open: reads then return null, false or empty
 * results, and writes do nothing. The mapper is given GetFieldDef as a callback, and GetFieldDef
 * uses the mapper, caching its lookups by property name. Update takes a lock and checks
 * DateTimeStamp and Row_ID before it overwrites a stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJDCommitmentChangeOrderRepository 
                        : RepositoryBase<PJDCommitmentChangeOrder, PJDCommitmentChangeOrderKey>, IPJDCommitmentChangeOrderRepository
    {
        #region Members

        /// <summary>
        /// Set as RepositoryQualifiedName on each entity returned by Get and by the commitment
        /// scan, and returned by QualifiedName.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDCommitmentChangeOrderRepository";
        private const int RecordNum = 24;
        /// <summary>
        /// Left null until the DataMapper property first runs.
        /// </summary>
        private PJDCommitmentChangeOrderDataMapper _dataMapper;

        /// <summary>
        /// Returns 0 when no file is open, because the scan then returns null, and also when the
        /// commitment has no change orders. For Numbers "3", "10" and "A" the values are 3, 10 and
        /// 0, so the result is 10.
        /// </summary>
        public double GetLastCCONumberByCommitmentCOIndex(double commitmentIndex)
        {
            IList<PJDCommitmentChangeOrder> cco = GetByCommitmentIndex(commitmentIndex);
            if (cco == null || cco.Count <= 0) return 0;

            // Number is a string, so each one is parsed and compared as a number. A number that
            // is not numeric counts as 0.
            return cco.Max(n => { double d; return double.TryParse(n.Number, out d) ? d : 0; });
        }

        /// <summary>
        /// Starts key 65 at the first record at or after a record that has only Commitment_Index
        /// filled in. It stops at the first record with another index, so it only collects a
        /// contiguous run. Returns an empty list when the file is open but nothing matches, and
        /// null when no file is open.
        /// </summary>
        private IList<PJDCommitmentChangeOrder> GetByCommitmentIndex(double commitmentIndex)
        {
            List<PJDCommitmentChangeOrder> items = new List<PJDCommitmentChangeOrder>();

            if (_fileNum != 0)
            {
                GenericRecord<PJDCommitmentChangeOrder> record = new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, _dataFolder, RecordNum, this.DataMapper) { Data = new PJDCommitmentChangeOrder() { Commitment_Index = commitmentIndex } };
                bool success = record.FetchGE(65, false);
                while (success && record.Data.Commitment_Index.Equals(commitmentIndex))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    items.Add(record.Data);
                    // A new Data object is set before each FetchNext, so the entity just added to
                    // the list is not the object the next fetch fills.
                    record.Data = new PJDCommitmentChangeOrder();
                    success = record.FetchNext(65, false);
                }

                return items;
            }

            return null;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Sets no folder or file number, so OpenSession has to be called before the repository can
        /// reach the file.
        /// </summary>
        public PJDCommitmentChangeOrderRepository()
        {
        }

        /// <summary>
        /// The folder path from connect is opened read-only without locks through OpenSession.
        /// </summary>
        public PJDCommitmentChangeOrderRepository(IPervasiveConnect connect)
        {
            OpenSession(connect.dataFolder, connect.GetFileNum("DOCUMENT.PJD", 0));
        }

        /// <summary>
        /// Uses the given virtual folder as it is. A null connect is rejected before GetFileNum
        /// runs, and a null dataFolder is rejected only after the file number has been read.
        /// </summary>
        public PJDCommitmentChangeOrderRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            _fileNum = connect.GetFileNum("DOCUMENT.PJD", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        #endregion

        #region IRepository Implementation

        public override void OpenSession(string dataFolder, int fileNum)
        {
            this._dataFolder = new DataFolder(dataFolder, CursorMode.ReadOnlyNoLock, String.Empty, String.Empty);
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Checks for the primary key on key 0 without a lock, and returns false when no file is
        /// open.
        /// </summary>
        public bool Exists(PJDCommitmentChangeOrderKey key)
        {
            if (_fileNum == 0) return false;
            GenericRecord<PJDCommitmentChangeOrder> record =
                new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, this._dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrder() { PrimaryKey = key } };
            return record.Exists(0, false);
        }

        /// <summary>
        /// Returns null both when no file is open and when key 0 has no match.
        /// </summary>
        public override PJDCommitmentChangeOrder Get(PJDCommitmentChangeOrderKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJDCommitmentChangeOrder> record =
                    new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, this._dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrder() { PrimaryKey = key } };
                if (record.FetchEQ(0, false))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        /// <summary>
        /// Does nothing without an open file. Otherwise it inserts the entity with Row_ID cleared,
        /// then re-reads it by primary key into the same record data. It throws DataException if
        /// that read fails.
        /// </summary>
        public override void Add(PJDCommitmentChangeOrder entity)
        {
            if (_fileNum == 0) return;

            // Reset replicated values to null
            entity.Row_ID = null;
            GenericRecord<PJDCommitmentChangeOrder> record = new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, this._dataFolder, RecordNum, this.DataMapper) { Data = entity };
            record.Insert();

            // Retrieve the record that was just added.
            bool success = record.FetchEQ(0, false);
            if (!success)
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "PJDCommitmentChangeOrder"));
            
        }

        /// <summary>
        /// Does nothing when the key is absent. The existence check passes true, the same flag
        /// Update uses for the fetch it later unlocks.
        /// </summary>
        public override void Remove(PJDCommitmentChangeOrderKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJDCommitmentChangeOrder> record =
                    new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, this._dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrder() { PrimaryKey = key } };
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }

        /// <summary>
        /// Reads the stored row by primary key with the lock flag set. It compares that row's
        /// DateTimeStamp and Row_ID with the caller's entity. On a mismatch it releases the locks
        /// and throws, carrying the stored row. A missing row throws with no object.
        /// </summary>
        public override void Update(PJDCommitmentChangeOrder entity)
        {
            if (_fileNum == 0) return;
            GenericRecord<PJDCommitmentChangeOrder> record =
                new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, this._dataFolder, RecordNum, this.DataMapper) { Data = new PJDCommitmentChangeOrder() { PrimaryKey = entity.PrimaryKey } };

            if (record.FetchEQ(0, true))
            {
                // Concurrency check
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }
                // row_id
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }

                // The caller's entity replaces the fetched data, so every field is written from
                // it.
                record.Data = entity;
                record.Update();
                // Re-reads the row without a lock after the write.
                record.FetchEQ(0, false);
            }
            else
            {
                throw new DataConflictWithObjectException("Data Conflict:  PJDCommitmentChangeOrder does not exist.", null);
            }
        }

        #endregion

        /// <summary>
        /// Holds only lookups that succeeded. A failed lookup returns an empty FieldDef and is
        /// tried again on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// An unknown property or a closed file gives the length of an empty FieldDef.
        /// </summary>
        public ushort GetFieldLength(string propertyName)
        {
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            // Answers repeated calls for a property from the cache, with no new record or
            // dictionary lookup.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }
            else
            {
                FieldDef fd = new FieldDef();
                if (this._fileNum != 0)
                {
                    try
                    {
                        GenericRecord<PJDCommitmentChangeOrder> tempRecord = new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper);

                        // Property name to field name through the mapper, then to field number and
                        // definition through the file's dictionary.
                        string fieldMapping = DataMapper.GetFieldMapping(propertyName);
                        int fieldNum = tempRecord.Dictionary.GetFieldNum(fieldMapping);
                        fd = tempRecord.Dictionary.GetFieldDef(fieldNum);
                        _fieldDefs.Add(propertyName, fd);
                    }
                    catch (Exception) { }
                }
                return fd;
            }
        }

        /// <summary>
        /// Returns one numbered item of an enumerated field, stamped with field, file and item IDs.
        /// Any failure returns a blank ItemAlpha with no IDs set.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha retVal = new ItemAlpha();
            if (this._fileNum != 0)
            {
                try
                {
                    GenericRecord<PJDCommitmentChangeOrder> tempRecord = new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    string fieldMapping = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = tempRecord.Dictionary.GetFieldNum(fieldMapping);
                    retVal = tempRecord.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    retVal.FieldID = fieldNum;
                    retVal.FileID = this._fileNum;
                    retVal.ItemID = itemNumber;
                }
                catch (Exception) { }
            }
            return retVal;
        }

        /// <summary>
        /// Items are numbered from 1 to NumItems inclusive. If a lookup throws partway, the items
        /// gathered so far are returned.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> retVal = new List<ItemAlpha>();
            if (this._fileNum != 0)
            {
                try
                {
                    GenericRecord<PJDCommitmentChangeOrder> tempRecord = new GenericRecord<PJDCommitmentChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    string fieldMapping = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = tempRecord.Dictionary.GetFieldNum(fieldMapping);
                    FieldDef fd = tempRecord.Dictionary.GetFieldDef(fieldNum);
                    for (int ndx = 1; ndx <= fd.NumItems; ndx++)
                    {
                        ItemAlpha comboItem = tempRecord.Dictionary.GetItemAlpha(fieldNum, ndx);
                        comboItem.FieldID = fieldNum;
                        comboItem.FileID = this._fileNum;
                        comboItem.ItemID = ndx;
                        retVal.Add(comboItem);
                    }
                }
                catch (Exception) { }
            }

            return retVal;
        }

        /// <summary>
        /// Maps entity property names to the labels shown to users. Names not listed have no label.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> {
                {"Commitment_CO_Index", "Commitment CO Index"},
                {"Job_Index", "Job Index"},
                {"Job", "Job"},
                {"Commitment_Index", "Commitment Index"},
                {"Commitment", "Commitment"},
                {"Vendor", "Vendor"},
                {"Description", "Description"},
                {"Number", "Number"},
                {"Number_Sort_Key", "Number Sort Key"},
                {"Date", "Date"},
                {"Schedule_Impact", "Schedule Impact"},
                {"Revised_Completion_Date", "Revised Completion Date"},
                {"Scope", "Scope"},
                {"Signed_Date", "Signed Date"},
                {"CCO_Misc_Text", "Misc. Text"},
                {"Status", "Status"},
                {"Release_to_Accounting", "Release to Accounting"},
                {"Revise_Commitment", "Revise Commitment"},
                {"Total", "Total"},
                {"Revised_Commitment_Date", "Revised Commitment Date"},
                {"Revised_Commitment_Time", "Revised Commitment Time"},
                {"Not_Issued_Amount", "Not Issued Amount"},
                {"Pending_Amount", "Pending Amount"},
                {"Approved_Amount", "Approved Amount"},
                {"Prev_Approved_Status", "Prev. Approved Status"},
                {"Actual_Status", "Actual Status"},
                {"Operator_Stamp", "Operator Stamp"},
                {"Row_ID", "Row ID"},
                {"Row_Version", "Row Version"},
            };

        /// <summary>
        /// Returns null for a name that is not in the map. A null name is rejected up front,
        /// because the dictionary lookup cannot take it.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string description;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }


        /// <summary>
        /// Marks the entity as new and tags it with this repository's qualified name.
        /// </summary>
        public override void Initialize(PJDCommitmentChangeOrder entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// Returns whatever field name the mapper maps to the property, without opening the file.
        /// </summary>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        public override string QualifiedName { get { return QName; } }
        /// <summary>
        /// Built once, on first access. GetFieldDef is passed as a method group so the mapper can
        /// ask this repository for field definitions.
        /// </summary>
        PJDCommitmentChangeOrderDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PJDCommitmentChangeOrderDataMapper(GetFieldDef));
            }
        }
    }
}
