/*
 * Stores and reads batch header records in one data file, and each operation builds a
 * GenericRecord on the session's file number and data folder. OpenSession must run first, either
 * directly or through the connection constructor. Until it sets a nonzero file number, reads
 * return null, false or empty results and writes do nothing. Writes use optimistic checks: Add
 * confirms the insert by fetching it back, and Update refuses a change when the stored timestamp
 * or row ID differs from the caller's copy. Field metadata lookups go through the data mapper, and
 * field definitions are cached by property name.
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
    public class PRTNewBatchRepository : RepositoryBase<PRTNewBatch, PRTNewBatchKey>, IPRTNewBatchRepository
    {
        // Fields
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRTNewBatchRepository";
		/// <summary>
		/// Record number passed to every GenericRecord this class creates.
		/// </summary>
		private const int RecordNum = 10;
        private PRTNewBatchDataMapper _dataMapper;
        /// <summary>
        /// Filled by GetFieldDef; only successful lookups are stored.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();


        // Constructor
        public PRTNewBatchRepository()
        {
        }

        // Constructor
        public PRTNewBatchRepository(IPervasiveConnect connection)
        {
            // The file number comes from the connection for the named file. If it yields 0, the
            // repository stays in its inert state.
            OpenSession(connection.dataFolder, connection.GetFileNum("NEW.PRT", 1));
        }

        // Methods
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opens the folder in optimistic cursor mode with empty strings for the last two
            // arguments. Each call replaces any earlier folder and file number.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Optimistic, "", "");
            _fileNum = fileNum;
        }

        public bool Exists(PRTNewBatchKey key)
        {
            if (_fileNum == 0)
            {
                return false;
            }

            // Only the primary key is filled in; the other fields keep their defaults for the
            // keyed lookup on index 0.
            var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PRTNewBatch
                {
                    PrimaryKey = key
                }
            };
            return record.Exists(0);
        }

        public override PRTNewBatch Get(PRTNewBatchKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRTNewBatch
                    {
                        PrimaryKey = key
                    }
                };
                // On a match, the returned entity carries this repository's qualified name. A miss
                // or an unopened file returns null.
                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public override void Add(PRTNewBatch entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            entity.Row_ID = null;      //This is a CR rule that we are not allowed to insert a value for this Quasi-key field.
            var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = entity
            };
            record.Insert();
            // The record is fetched back by key after inserting, and if it cannot be found a
            // DataException reports the conflict.
            if (!record.FetchEQ(0))
            {
                throw new DataException(string.Format("Data Conflict: PRTNewBatch could not be added."));
            }
        }

        public override void Remove(PRTNewBatchKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRTNewBatch
                    {
                        PrimaryKey = key
                    }
                };
                // Deletes only when the keyed record is found, so removing a missing key does
                // nothing and raises no error.
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(PRTNewBatch entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PRTNewBatch
                {
                    PrimaryKey = entity.PrimaryKey
                }
            };
            // The stored row is read with the second argument set to true, and each conflict path
            // below calls UnlockAllRecords before throwing.
            if (record.FetchEQ(0, true))
            {
                // The caller's DateTimeStamp must equal the stored one, so an entity read before
                // another writer changed the row is rejected. The exception carries the stored
                // row.
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }
                // Row_ID must also be unchanged, in line with Add, which never lets callers supply
                // it.
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }
                // The caller's entity replaces the fetched data and is written. The row is then
                // fetched again by key, and that fetch's result is not checked.
                record.Data = entity;
                record.Update();
                record.FetchEQ(0);
            }
            else
            {
                // A missing row is reported as a conflict with no object attached.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  PRTNewBatch does not exist."), null);
            }
        }

        public ushort GetFieldLength(string propertyName)
        {
            // The length is cast to ushort. When a lookup fails, this is the length of a default
            // FieldDef.
            return (ushort) GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// Returns the cached definition when there is one. Otherwise it resolves the property to a
        /// field name through the mapper, then to a field number and definition. On any exception,
        /// or when no file is open, a new empty FieldDef is returned and nothing is cached, so a
        /// later call tries again.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
                return _fieldDefs[propertyName];

            FieldDef fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                    // do nothing.
                }
            }

            return fieldDef;
        }

        /// <summary>
        /// Looks up one alpha item of the field mapped to propertyName and tags it with field, file
        /// and item numbers. If the lookup throws, the ItemAlpha built up to that point is
        /// returned.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha itemAlpha = new ItemAlpha();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldMapping = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldMapping);
                    itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    itemAlpha.FieldID = fieldNum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                    // do nothing.
                }
            }

            return itemAlpha;
        }

        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var itemAlphas = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PRTNewBatch>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldMapping = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldMapping);
                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Items are numbered from 1, so a field with NumItems 3 yields items with
                    // ItemID 1, 2 and 3. An exception ends the loop, and the items added before it
                    // are still returned.
                    for (int i = 1; i <= fieldDef.NumItems; i++)
                    {
                        ItemAlpha itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, i);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = i;
                        itemAlphas.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                    // do nothing.
                }
            }

            return itemAlphas;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            // A null name throws. An unknown name returns null, because TryGetValue leaves the out
            // value at its default.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string humanReadableDescription;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out humanReadableDescription);
            return humanReadableDescription;
        }

        /// <summary>
        /// Prepares a new entity by tagging it with QualifiedName and marking it Added; nothing is
        /// written to the file.
        /// </summary>
        public override void Initialize(PRTNewBatch entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        // Properties
        public override string QualifiedName => QName;

        /// <summary>
        /// Created once on first use and given GetFieldDef as a callback. GetFieldDef in turn reads
        /// this property.
        /// </summary>
        private PRTNewBatchDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PRTNewBatchDataMapper(GetFieldDef));
            }
        }
        /// <summary>
        /// Maps property names to display text for GetHumanReadableDescription. The field is
        /// readonly, but its entries can still be changed.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
            {
                {"Appl_of_Origin", "Appl of Origin"},
                {"Batch", "Batch"},
                {"Source", "Source"},
                {"Site", "Site"},
                {"Source_Description", "Source Description"},
                {"Type", "Type"},
                {"Description", "Description"},
                {"Date", "Date"},
                {"Operator_Stamp", "Operator Stamp"},
                {"Row_ID", "Row ID"},
                {"Row_Version", "Row Version"}
            };
    }
}
