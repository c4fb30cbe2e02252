using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Reads and writes pay rate records (record 12) in the SYSTEM.PRS file. A file number of 0
    /// means no file is open, and each member then returns early, returns null or an empty value,
    /// or throws.
    /// </summary>
    public class PRSPayRateRepository : RepositoryBase<AccountingCore.Entities.PRSPayRate, AccountingCore.Entities.PRSPayRateKey>, AccountingCore.Interfaces.IPRSPayRateRepository
    {
        /// <summary>
        /// Stamped on every fetched or initialized entity as RepositoryQualifiedName, so it must
        /// stay in step with the class's full name.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRSPayRateRepository";
        private const int RecordNum = 12;  //  IMPORTANT:  The record number must be the same as the record number in the PRSPayRateFields.csv file
        private DataMappers.PRSPayRateDataMapper _dataMapper;

        /// <summary>
        /// Caches field definitions by property name, and only those that were looked up
        /// successfully. A failed lookup is retried on the next call.
        /// </summary>
        private readonly Dictionary<string, Sage.Data.CRE.Transactional.FieldDef> _fieldDefs = new Dictionary<string, Sage.Data.CRE.Transactional.FieldDef>();

        /// <summary>
        /// Maps property names to display text. A property not listed here has no description and
        /// yields null.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Pay_Rate_Key", "Pay Rate Key"},
            {"Pay_Table_Key", "Pay Table Key"},
            {"Employee", "Employee"},
            {"Job", "Job"},
            {"Extra", "Extra"},
            {"JC_Cost_Code", "JC Cost Code"},
            {"JC_Category", "JC Category"},
            {"Equipment", "Equipment"},
            {"EQ_Type", "EQ Type"},
            {"Department", "Department"},
            {"Certified_Class", "Certified Class"},
            {"Certified", "Certified"},
            {"WC_Code", "WC Code"},
            {"Union_ID", "Union ID"},
            {"Union_Local", "Union Local"},
            {"Union_Class", "Union Class"},
            {"State", "State"},
            {"Shift", "Shift"},
            {"Day_of_Week", "Day of Week"},
            {"Misc_1", "Misc 1"},
            {"Misc_2", "Misc 2"},
            {"Rate", "Rate"},
            {"Formula", "Formula"},
            {"Fringe_Rate", "Fringe Rate"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"}
        };

        public PRSPayRateRepository()
        {
        }

        /// <summary>
        /// Builds its own DataFolder through OpenSession. The other constructor reuses a folder the
        /// caller supplies.
        /// </summary>
        public PRSPayRateRepository(AccountingCore.Interfaces.IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS"));
        }

        /// <summary>
        /// Sets the fields directly instead of calling OpenSession, so the supplied folder is not
        /// replaced by a new DataFolder.
        /// </summary>
        public PRSPayRateRepository(AccountingCore.Interfaces.IPervasiveConnect connect, Sage.Data.CRE.Transactional.IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException(nameof(connect));
            _fileNum = connect.GetFileNum("SYSTEM.PRS");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            //  Since a data folder was not passed in, we must create a data folder
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.STO, "", "");
            _fileNum = fileNum;
        }

        public bool Exists(AccountingCore.Entities.PRSPayRateKey key)
        {
            // Returns false when no file is open, so an unopened repository reports that every key
            // is missing.
            if (_fileNum == 0) return false;             //  If we aren't open on a file, return false
            var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = { PrimaryKey = key } };
            return record.Exists(0, false);
        }

        public override AccountingCore.Entities.PRSPayRate Get(AccountingCore.Entities.PRSPayRateKey key)
        {
            if (_fileNum != 0)    //  If we aren't open on a file, return the empty entity 
            {
                //  Create a new PRSPayRate record
                var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = { PrimaryKey = key } };

                //  Populates the fields in the record with the key values and attempts to retrieve a record with the same data in those fields from the database
                if (record.FetchEQ(0))
                {
                    // Only entities fetched through here carry the qualified name. A miss, or an
                    // unopened repository, returns null.
                    record.Data.RepositoryQualifiedName = PRSPayRateRepository.QName;
                    return record.Data;
                } 
            }
            return null;
        }

        public override void Add(AccountingCore.Entities.PRSPayRate entity)
        {
            // Does nothing at all when no file is open, so the entity is neither saved nor
            // rejected.
            if (_fileNum == 0) return;     //  If we aren't open on a records, return.  This essentially not a valid repository.
            // Cleared before the insert because the insert writes its own Row_ID. The follow-up
            // fetch then loads the stored value.
            entity.Row_ID = null;  // Our header will insert a new GID and it will be inconsistent. We have to wait till after the insert. 

            //  Create a Sage.Data.CRE.Transactional.GenericRecord entity to ensure persistence ignorance
            var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };

            //  Prepare to insert the record in the database
            //  This convert the curRec field into chardata, so we will be inserting what the user entered, not what was previously there
            record.Insert();

            //  Fetch the record so the new DateTimeStamp is populated and so the memory mapping doesn't complain about an extra record attempting to be inserted
            if (record.FetchEQ(0))
            {
                // Returning here leaves the caller's entity object unchanged. Only the record's
                // copy reflects the stored row.
                return;
            }
            // Thrown when the row just inserted cannot be read back by its key.
            throw new DataException(String.Format("Data Conflict: PRSPayRate could not be added."));
        }
        
        /// <summary>
        /// Removing a key that does not exist is not an error and does nothing.
        /// </summary>
        public override void Remove(AccountingCore.Entities.PRSPayRateKey key)
        {
            if (_fileNum == 0) return;     //  If we aren't open on a records, return.  This essentially not a valid repository.

            //  Create a Sage.Data.CRE.Transactional.GenericRecord entity to ensure persistence ignorance
            var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = { PrimaryKey = key } };

            //  Fetch the record
            if (record.Exists(0, true))
                record.Delete();
        }

        /// <summary>
        /// Optimistic concurrency check. The stored row is locked, and its DateTimeStamp and Row_ID
        /// must both equal the caller's copy, or a conflict is thrown. Every throw after the lock
        /// releases it first.
        /// </summary>
        public override void Update(AccountingCore.Entities.PRSPayRate entity)
        {
            if (_fileNum == 0) return;     //  If we aren't open on a records, return.  This essentially not a valid repository.

            //  Create a Sage.Data.CRE.Transactional.GenericRecord entity to ensure persistence ignorance
            //  Generic Record holds three things together:  The FileNum, the Record Number and a POCO (Plain Old CLR Object), which was passed in
            var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = { PrimaryKey = entity.PrimaryKey } };

            //  Prepare to update the record in the database

            //  1.  Get the Key
            //      Fetch the Record we want to modify.  This will set the index and the segment that we will use to find the key and prepare us to update the record
            //      Passing true locks the record to modify
            if (record.FetchEQ(0, true))
            {
                //  2.  Get the record's current DateTimeStamp, comparing it against the record's last known DateTimeStamp (We don't want to delete unsaved changes if someone else saved changes to the same record since we last refreshed, we shouldn't do that)
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    //  Unlock Record because an exception is going to prevent us from doing it normally
                    record.UnlockAllRecords();
                    // The conflict carries the stored row, so the caller can see the current data.
                    throw new Sage.Data.CRE.DataConflictWithObjectException(String.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }
                
                //  3.  Check the Row_ID to make sure that it is the same.  It's a unique ID that shouldn't ever change for a row and GUID's are persistent to every pervasive database type
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    //  Unlock Record because an exception is going to prevent us from doing it normally
                    record.UnlockAllRecords();
                    throw new Sage.Data.CRE.DataConflictWithObjectException(String.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }

                //  4.  Replace the Records data with the entity that was passed in
                record.Data = entity;

                //  5.  Set the data on the record, so when we call update it will persist to the database
                record.Update();

                //  6.  Fetch the record again so the new DateTimeStamp is fetched and so metadata doesn't think we are inserting a new row of data
                record.FetchEQ(0);
                // The refetch result is ignored. The caller's entity keeps its old DateTimeStamp,
                // so a second Update using the same object will fail the timestamp check unless it
                // is refreshed first.
                return;
            }

            //  Return a data conflict exception
            throw new Sage.Data.CRE.DataConflictWithObjectException(String.Format("Data Conflict:  PRSPayRate does not exist."));
        }

        public ushort GetFieldLength(string propertyName)
        {
            // An unknown property, or an unopened file, yields a default FieldDef, so the length
            // is that default's FieldLength.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }
        /// <summary>
        /// Any failure in the lookup is swallowed and a default FieldDef is returned without being
        /// cached.
        /// </summary>
        public Sage.Data.CRE.Transactional.FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName)) return _fieldDefs[propertyName];
            Sage.Data.CRE.Transactional.FieldDef retVal = new Sage.Data.CRE.Transactional.FieldDef();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldname = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldname);
                    retVal = record.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, retVal);
                }
                catch (Exception)
                {
                }
            }
            return retVal;
        }
        /// <summary>
        /// ItemID, FieldID and FileID are filled in only when the lookup succeeds. On any failure
        /// an empty ItemAlpha comes back.
        /// </summary>
        public Sage.Data.CRE.Transactional.ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var retVal = new Sage.Data.CRE.Transactional.ItemAlpha();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldname = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldname);
                    
                    retVal = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    retVal.FieldID = fieldNum;
                    retVal.FileID = _fileNum;
                    retVal.ItemID = itemNumber;
                }
                catch (Exception)
                {
                }
            }
            return retVal;
        }
        /// <summary>
        /// Items are numbered from 1 up to and including NumItems. For example, NumItems of 3 gives
        /// items 1, 2 and 3. Any failure returns the items gathered so far.
        /// </summary>
        public IEnumerable<Sage.Data.CRE.Transactional.ItemAlpha> GetComboItems(string propertyName)
        {
            var retVal = new List<Sage.Data.CRE.Transactional.ItemAlpha>();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldname = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldname);
                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        var item = record.Dictionary.GetItemAlpha(fieldNum, i);
                        item.FieldID = fieldNum;
                        item.FileID = _fileNum;
                        item.ItemID = i;
                        retVal.Add(item);
                    }
                }
                catch (Exception)
                {
                }
            }
            return retVal;
        }
        /// <summary>
        /// A null name throws. An unknown name returns null rather than throwing.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if(propertyName == null) throw new ArgumentNullException(nameof(propertyName));

            //  Look up the human readable description
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string retVal);


            //  Return the description
            return retVal;
        }

        public override void Initialize(AccountingCore.Entities.PRSPayRate entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = AccountingCore.Interfaces.EditedState.NoChange;
        }

        public override string QualifiedName => QName;

        public string GetFieldNameForProperty(string propertyName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Created lazily on first use. GetFieldDef is passed in, so the mapper can request field
        /// definitions back through this repository.
        /// </summary>
        private DataMappers.PRSPayRateDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new DataMappers.PRSPayRateDataMapper(GetFieldDef)); }
        }

        /// <summary>
        /// Empty Pay_Rate_Key or Pay_Table_Key act as wildcards. The scan starts at the first row
        /// at or after the key and stops at the first row where a non-empty part differs. This
        /// relies on the index order keeping matching rows adjacent.
        /// </summary>
        public IEnumerable<AccountingCore.Entities.PRSPayRate> GetList(AccountingCore.Entities.PRSPayRateKey key)
        {
            // Listing requires an open file, so with no file open this throws instead of returning
            // an empty list.
            if (_fileNum == 0) throw new NotImplementedException();     //  No MemoryRepository
            if(key == null) throw new ArgumentNullException(AccountingCore.Properties.ValidationMessages.NoValuePassed);

            var items = new List<AccountingCore.Entities.PRSPayRate>();

            var record = new Sage.Data.CRE.Transactional.GenericRecord<AccountingCore.Entities.PRSPayRate>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = { PrimaryKey = key } };

            //  Fetch the first record greater than or equal to (GE) the key we passed in
            //  (not locked)
            var fetch = record.FetchGE(0);

            // The match is evaluated even when FetchGE fails. The loop also tests fetch, so a
            // failed fetch ends it regardless.
            bool payRateKeyMatch = string.IsNullOrEmpty(key.Pay_Rate_Key) || key.Pay_Rate_Key.Equals(record.Data.Pay_Rate_Key);
            bool payTableKeyMatch = string.IsNullOrEmpty(key.Pay_Table_Key) || key.Pay_Table_Key.Equals(record.Data.Pay_Table_Key);

            while (fetch && payTableKeyMatch && payRateKeyMatch)   //  While the key parts still match
            {
                //  We've found one match, add it to the list
                items.Add(record.Data);   

                //  Reset the record, so we aren't adding the same item over and over
                record.Data = new AccountingCore.Entities.PRSPayRate();

                //  Get the next record (not locked)
                fetch = record.FetchNext(0);

                payRateKeyMatch = string.IsNullOrEmpty(key.Pay_Rate_Key) || key.Pay_Rate_Key.Equals(record.Data.Pay_Rate_Key);
                payTableKeyMatch = string.IsNullOrEmpty(key.Pay_Table_Key) || key.Pay_Table_Key.Equals(record.Data.Pay_Table_Key);
            }

            //  Return the list
            return items;
        }
    }
}
