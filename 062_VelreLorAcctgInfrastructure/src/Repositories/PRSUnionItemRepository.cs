/*
 * Reads and writes union item records in the SYSTEM.PRS data file, and answers questions about the
 * metadata of their fields. Each data method builds its own GenericRecord accessor from the file
 * number, the data folder, record number 10 and a data mapper created on first use. It then either
 * positions the accessor by primary key or walks the file from first record to last. While the
 * file number is zero, every data method does nothing or returns an empty or null result. Field
 * definitions come from the file's dictionary and are cached per property name, and the mapper
 * gets them back through GetFieldDef, which it receives as a callback.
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
    public class PRSUnionItemRepository : RepositoryBase<PRSUnionItem, PRSUnionItemKey>, IPRSUnionItemRepository
    {
        /// <summary>
        /// Returned by QualifiedName and stamped on entities by Get and Initialize, so each entity
        /// records which repository loaded it.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRSUnionItemRepository";
        /// <summary>
        /// Passed to every accessor created here; the union and union local repositories open the
        /// same SYSTEM.PRS file but use record numbers 7 and 8.
        /// </summary>
        private const int RecordNum = 10;
        public PRSUnionItemRepository()
        {
        }
        private PRSUnionItemDataMapper _dataMapper;
        /// <summary>
        /// Translates an entity property name into the record field name that the data mapper uses.
        /// </summary>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        /// <summary>
        /// Built on first access and reused afterwards. GetFieldDef is handed to the mapper as a
        /// callback, and GetFieldDef calls back into this property for field names, so the two
        /// depend on each other.
        /// </summary>
        private PRSUnionItemDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PRSUnionItemDataMapper(GetFieldDef));
            }
        }

        /// <summary>
        /// Resolves the SYSTEM.PRS file number from the connection and routes it through
        /// OpenSession, which wraps the folder path in a DataFolder.
        /// </summary>
        public PRSUnionItemRepository(IPervasiveConnect connection) 
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS"));
        }

        /// <summary>
        /// Takes a ready virtual folder instead of a path, so it sets both fields directly rather
        /// than calling OpenSession; a null for either argument throws.
        /// </summary>
        public PRSUnionItemRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }
            _fileNum = connect.GetFileNum("SYSTEM.PRS");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }


        /// <summary>
        /// Replaces any earlier folder and file number; every later accessor is built from these
        /// two fields.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public bool Exists(PRSUnionItemKey key)
        {
            // A zero file number leaves nothing to query, so the key is reported as absent.
            if (_fileNum == 0) return false;
            // Only the primary key is filled in; the accessor uses it to locate the record.
            var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSUnionItem { PrimaryKey =key } };
            return accessor.Exists();
        }

        public override PRSUnionItem Get(PRSUnionItemKey key)
        {
            if (_fileNum == 0) return null;
            var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSUnionItem { PrimaryKey = key } };
            // Exact-key fetch. On success the accessor's Data holds the loaded record, which is
            // tagged with QName before it is returned.
            if (accessor.FetchEQ())
            {
                accessor.Data.RepositoryQualifiedName = QName;
                return accessor.Data;
            }
            return null;
        }

        public override IEnumerable<PRSUnionItem> GetAll()
        {
            var lst = new List<PRSUnionItem>();
            if (_fileNum == 0) return lst;
            var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSUnionItem() };
            // FetchFirst followed by FetchNext walks every record of this type in file order until
            // no record is left.
            bool found = accessor.FetchFirst();
            while (found)
            {
                lst.Add(accessor.Data);
                // A fresh instance is assigned before each FetchNext, so the object already in the
                // list is not the one the next fetch fills in.
                accessor.Data = new PRSUnionItem();
                found = accessor.FetchNext();
            }
            return lst;
        }

        public override void Add(PRSUnionItem entity)
        {
            if (_fileNum == 0) return;
            entity.Row_ID = null;  //have to do this before creating the accessor
            var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            accessor.Insert();
            // Reading the new record back by key confirms the insert; if it cannot be found, a
            // DataException is thrown.
            if (accessor.FetchEQ() == false) throw new DataException(string.Format("Data Conflict: {0} could not be added.", "PRSUnionItem"));
        }

        public override void Remove(PRSUnionItemKey key)
        {
            if (_fileNum == 0) return;
            var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSUnionItem { PrimaryKey = key } };
            // Existence is checked with a lock before the delete; a key that does not exist is
            // ignored without error.
            if (accessor.Exists(doLock: true)) accessor.Delete();
        }

        /// <summary>
        /// The stored record is fetched and locked, compared with the caller's copy, then
        /// overwritten and read back.
        /// </summary>
        public override void Update(PRSUnionItem entity)
        {
            if (_fileNum == 0) return;
            var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSUnionItem { PrimaryKey = entity.PrimaryKey } };
            if (accessor.FetchEQ(doLock: true))
            {
                // A different DateTimeStamp means the stored record changed after the caller read
                // it. The lock is released first, and the exception carries the stored copy.
                if (accessor.Data.DateTimeStamp.Equals(entity.DateTimeStamp) == false)
                {
                    accessor.UnlockAllRecords();
                    throw new DataConflictWithObjectException("Data Conflict:  DateTimeStamp has changed.", accessor.Data);
                }
                // Row_ID must equal the stored value; an entity whose Row_ID differs is rejected
                // the same way as a stale timestamp.
                if (accessor.Data.Row_ID.Equals(entity.Row_ID) == false)
                {
                    accessor.UnlockAllRecords();
                    throw new DataConflictWithObjectException("Data Conflict:  Row_ID cannot be changed.", accessor.Data);
                }
                accessor.Data = entity;
                accessor.Update();
                // Reading back after the write loads the record as saved into the accessor.
                accessor.FetchEQ();
            }
            else throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} does not exist.", "PRSUnionItem"), null);
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Filled only by successful lookups in GetFieldDef, so failed or zero-file lookups are
        /// never cached.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Narrows the field length to ushort; for a property that could not be resolved it uses
        /// the blank FieldDef's value.
        /// </summary>
        public ushort GetFieldLength(string propertyName)
        {
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            // A cached definition is returned without opening an accessor.
            if (_fieldDefs.ContainsKey(propertyName)) return _fieldDefs[propertyName];
            FieldDef fieldDef = new FieldDef();
            // With a zero file number, or when any lookup step throws, the blank FieldDef is
            // returned uncached, so a later call tries again.
            if (_fileNum != 0)
            {
                try
                {
                    var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    // The mapped field name becomes a field number, and the file dictionary
                    // returns the definition for that number.
                    int fieldID = accessor.Dictionary.GetFieldNum(fieldName);
                    fieldDef = accessor.Dictionary.GetFieldDef(fieldID);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (System.Exception)
                {
                }
            }
            return fieldDef;
        }

        /// <summary>
        /// Fetches the text entry for one numbered item of a field and stamps it with the field,
        /// file and item numbers. A zero file number or a failed lookup returns the new, unfilled
        /// ItemAlpha.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var result = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldID = accessor.Dictionary.GetFieldNum(fieldName);
                    result = accessor.Dictionary.GetItemAlpha(fieldID, itemNumber);
                    result.FieldID = fieldID;
                    result.FileID = _fileNum;
                    result.ItemID = itemNumber;
                }
                catch (System.Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Lists every item of a field in order, stamped as in GetItemAlpha; for example, a
        /// definition with NumItems 3 yields items 1, 2 and 3.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var result = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var accessor = new GenericRecord<PRSUnionItem>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldID = accessor.Dictionary.GetFieldNum(fieldName);
                    FieldDef def = accessor.Dictionary.GetFieldDef(fieldID);
                    // Items run from 1 to NumItems inclusive. If a lookup throws partway through,
                    // the entries already added are still returned.
                    for (int i = 1; i <= def.NumItems; i++) 
                    {
                        ItemAlpha itemAlpha = accessor.Dictionary.GetItemAlpha(fieldID, i);
                        itemAlpha.FieldID = fieldID;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;
                        result.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Maps entity property names to display labels; GetHumanReadableDescription reads from it.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
             {"Union_ID", "Union ID"},
             {"Union_Local", "Union Local"},
             {"Union_Class", "Union Class"},
             {"Item_Sequence", "Item Sequence"},
             {"Pay_ID", "Pay ID"},
             {"Deduction_ID", "Deduction ID"},
             {"Fringe_ID", "Fringe ID"},
             {"Calc_Method", "Calc Method"},
             {"Amount", "Amount"},
             {"Formula", "Formula"},
             {"Frequency", "Frequency"},
             {"Limit", "Limit"},
             {"Period", "Period"},
             {"Account", "Account"},
             {"Operator_Stamp", "Operator Stamp"},
             {"Row_ID", "Row ID"},
             {"Row_Version", "Row Version"}



        };

        /// <summary>
        /// A null name throws. An unknown name returns null, because TryGetValue leaves the out
        /// value at its default.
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
        /// Tags the entity with this repository's qualified name and resets its edit state to None.
        /// </summary>
        public override void Initialize(PRSUnionItem entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.None;
        }
    }
}
