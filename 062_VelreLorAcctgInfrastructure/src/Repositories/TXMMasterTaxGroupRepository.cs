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
    /// Responsible for creation/updating database recrods for a TXMMasterTaxGroup...
    /// </summary>
    public class TXMMasterTaxGroupRepository : RepositoryBase<TXMMasterTaxGroup, TXMMasterTaxGroupKey>, ITXMMasterTaxGroupRepository, IEnhancedRepository<TXMMasterTaxGroup, TXMMasterTaxGroupKey>
    {
        /// <summary>
        /// The qualified name of the repository.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.TXMMasterTaxGroupRepository";
        ///<summary >
        /// The pervasive record number.
        ///</summary>
        private const int RecordNum = 2;

        /// <summary>
        /// Created lazily by the DataMapper property, which passes GetFieldDef to the mapper's
        /// constructor.
        /// </summary>
        private TXMMasterTaxGroupDataMapper _dataMapper;
        /// <summary>
        /// Caches field definitions per property name. Only successful lookups are stored, so a
        /// failed lookup is retried on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        ///<summary >
        /// Maps property names to human readable row descriptions.
        ///</summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Tax_Group", "Tax Group"},
            {"Description", "Description"},
            {"Compound_Tax_Rates", "Compound Tax Rates"},
            {"Total_Group_Percent", "Total Group Percent"},
            {"State", "State"},
            {"Tax_1", "Tax 1"},
            {"Tax_1_Percent", "Tax 1 Percent"},
            {"Tax_1_Debit_Account", "Tax 1 Debit Account"},
            {"Tax_1_Credit_Account", "Tax 1 Credit Account"},
            {"Tax_1_Retainage_DR_Account", "Tax 1 Retainage DR Accnt"},
            {"Tax_1_Retainage_CR_Account", "Tax 1 Retainage CR Accnt"},
            {"AP_Tax_1_excluded_frm_JC", "AP Tax 1 excluded frm JC"},
            {"Track_AP_Tax_1_Retainage", "Track AP Tax 1 Retainage"},
            {"AR_Tax_1_excluded_frm_JC", "AR Tax 1 excluded frm JC"},
            {"Track_AR_Tax_1_Retainage", "Track AR Tax 1 Retainage"},
            {"Tax_2", "Tax 2"},
            {"Tax_2_Percent", "Tax 2 Percent"},
            {"Tax_2_Debit_Account", "Tax 2 Debit Account"},
            {"Tax_2_Credit_Account", "Tax 2 Credit Account"},
            {"Tax_2_Retainage_DR_Account", "Tax 2 Retainage DR Accnt"},
            {"Tax_2_Retainage_CR_Account", "Tax 2 Retainage CR Accnt"},
            {"AP_Tax_2_excluded_frm_JC", "AP Tax 2 excluded frm JC"},
            {"Track_AP_Tax_2_Retainage", "Track AP Tax 2 Retainage"},
            {"AR_Tax_2_excluded_frm_JC", "AR Tax 2 excluded frm JC"},
            {"Track_AR_Tax_2_Retainage", "Track AR Tax 2 Retainage"},
            {"Tax_3", "Tax 3"},
            {"Tax_3_Percent", "Tax 3 Percent"},
            {"Tax_3_Debit_Account", "Tax 3 Debit Account"},
            {"Tax_3_Credit_Account", "Tax 3 Credit Account"},
            {"Tax_3_Retainage_DR_Account", "Tax 3 Retainage DR Accnt"},
            {"Tax_3_Retainage_CR_Account", "Tax 3 Retainage CR Accnt"},
            {"AP_Tax_3_excluded_frm_JC", "AP Tax 3 excluded frm JC"},
            {"Track_AP_Tax_3_Retainage", "Track AP Tax 3 Retainage"},
            {"AR_Tax_3_excluded_frm_JC", "AR Tax 3 excluded frm JC"},
            {"Track_AR_Tax_3_Retainage", "Track AR Tax 3 Retainage"},
            {"Tax_4", "Tax 4"},
            {"Tax_4_Percent", "Tax 4 Percent"},
            {"Tax_4_Debit_Account", "Tax 4 Debit Account"},
            {"Tax_4_Credit_Account", "Tax 4 Credit Account"},
            {"Tax_4_Retainage_DR_Account", "Tax 4 Retainage DR Accnt"},
            {"Tax_4_Retainage_CR_Account", "Tax 4 Retainage CR Accnt"},
            {"AP_Tax_4_excluded_frm_JC", "AP Tax 4 excluded frm JC"},
            {"Track_AP_Tax_4_Retainage", "Track AP Tax 4 Retainage"},
            {"AR_Tax_4_excluded_frm_JC", "AR Tax 4 excluded frm JC"},
            {"Track_AR_Tax_4_Retainage", "Track AR Tax 4 Retainage"},
            {"Tax_5", "Tax 5"},
            {"Tax_5_Percent", "Tax 5 Percent"},
            {"Tax_5_Debit_Account", "Tax 5 Debit Account"},
            {"Tax_5_Credit_Account", "Tax 5 Credit Account"},
            {"Tax_5_Retainage_DR_Account", "Tax 5 Retainage DR Accnt"},
            {"Tax_5_Retainage_CR_Account", "Tax 5 Retainage CR Accnt"},
            {"AP_Tax_5_excluded_frm_JC", "AP Tax 5 excluded frm JC"},
            {"Track_AP_Tax_5_Retainage", "Track AP Tax 5 Retainage"},
            {"AR_Tax_5_excluded_frm_JC", "AR Tax 5 excluded frm JC"},
            {"Track_AR_Tax_5_Retainage", "Track AR Tax 5 Retainage"},
            {"Tax_6", "Tax 6"},
            {"Tax_6_Percent", "Tax 6 Percent"},
            {"Tax_6_Debit_Account", "Tax 6 Debit Account"},
            {"Tax_6_Credit_Account", "Tax 6 Credit Account"},
            {"Tax_6_Retainage_DR_Account", "Tax 6 Retainage DR Accnt"},
            {"Tax_6_Retainage_CR_Account", "Tax 6 Retainage CR Accnt"},
            {"AP_Tax_6_excluded_frm_JC", "AP Tax 6 excluded frm JC"},
            {"Track_AP_Tax_6_Retainage", "Track AP Tax 6 Retainage"},
            {"AR_Tax_6_excluded_frm_JC", "AR Tax 6 excluded frm JC"},
            {"Track_AR_Tax_6_Retainage", "Track AR Tax 6 Retainage"},
            {"Tax_7", "Tax 7"},
            {"Tax_7_Percent", "Tax 7 Percent"},
            {"Tax_7_Debit_Account", "Tax 7 Debit Account"},
            {"Tax_7_Credit_Account", "Tax 7 Credit Account"},
            {"Tax_7_Retainage_DR_Account", "Tax 7 Retainage DR Accnt"},
            {"Tax_7_Retainage_CR_Account", "Tax 7 Retainage CR Accnt"},
            {"AP_Tax_7_excluded_frm_JC", "AP Tax 7 excluded frm JC"},
            {"Track_AP_Tax_7_Retainage", "Track AP Tax 7 Retainage"},
            {"AR_Tax_7_excluded_frm_JC", "AR Tax 7 excluded frm JC"},
            {"Track_AR_Tax_7_Retainage", "Track AR Tax 7 Retainage"},
            {"Tax_8", "Tax 8"},
            {"Tax_8_Percent", "Tax 8 Percent"},
            {"Tax_8_Debit_Account", "Tax 8 Debit Account"},
            {"Tax_8_Credit_Account", "Tax 8 Credit Account"},
            {"Tax_8_Retainage_DR_Account", "Tax 8 Retainage DR Accnt"},
            {"Tax_8_Retainage_CR_Account", "Tax 8 Retainage CR Accnt"},
            {"AP_Tax_8_excluded_frm_JC", "AP Tax 8 excluded frm JC"},
            {"Track_AP_Tax_8_Retainage", "Track AP Tax 8 Retainage"},
            {"AR_Tax_8_excluded_frm_JC", "AR Tax 8 excluded frm JC"},
            {"Track_AR_Tax_8_Retainage", "Track AR Tax 8 Retainage"},
            {"Tax_9", "Tax 9"},
            {"Tax_9_Percent", "Tax 9 Percent"},
            {"Tax_9_Debit_Account", "Tax 9 Debit Account"},
            {"Tax_9_Credit_Account", "Tax 9 Credit Account"},
            {"Tax_9_Retainage_DR_Account", "Tax 9 Retainage DR Accnt"},
            {"Tax_9_Retainage_CR_Account", "Tax 9 Retainage CR Accnt"},
            {"AP_Tax_9_excluded_frm_JC", "AP Tax 9 excluded frm JC"},
            {"Track_AP_Tax_9_Retainage", "Track AP Tax 9 Retainage"},
            {"AR_Tax_9_excluded_frm_JC", "AR Tax 9 excluded frm JC"},
            {"Track_AR_Tax_9_Retainage", "Track AR Tax 9 Retainage"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"},
        };
        ///<summary >
        /// Default Ctor
        ///</summary>
        public TXMMasterTaxGroupRepository()
        {
        }

        ///<summary >
        /// Initializes a new instance of the <see cref="TXMMasterTaxGroupRepository"/> class.
        ///</summary>
        ///<param name="connection">An active IPervasiveConnection</param>
        public TXMMasterTaxGroupRepository(IPervasiveConnect connection)
        {
            // The file number is looked up by file name, and a zero result leaves every operation
            // in this repository a no-op that returns false, null or an empty value.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.TXM", 0));
        }

        ///<summary >
        /// Open session using pervasive acctg db.
        ///</summary>
        ///<param name="dataFolder">Data folder to the pervavise acctg db.</param>
        ///<param name="fileNum">File number in pervasive acctg db.</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Any previous folder and file number are replaced, so one instance can be pointed at
            // another data folder by calling this again.
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        ///<summary >
        ///Determines whether a TXMMasterTaxGroup entity with the specified key, exists in the repository.
        ///</summary>
        ///<param name="key">The key.</param>
        ///<returns>Boolean</returns>
        public bool Exists(TXMMasterTaxGroupKey key)
        {
            // A file number of zero means no file is open, and the method then reports that the
            // record does not exist.
            if (_fileNum != 0)
            {
                // Only the primary key is filled in on the probe entity, because the lookup is
                // driven by the key alone.
                var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TXMMasterTaxGroup { PrimaryKey = key } };
                return record.Exists();
            }
            return false;
        }

        ///<summary >
        ///Gets an instance of TXMMasterTaxGroup.
        ///</summary>
        ///<param name="key">The record key.</param>
        ///<returns>TXMMasterTaxGroup</returns>
        /// <seealso cref="VelreLor.AccountingCore.Interfaces.RepositoryBase" />
        public override TXMMasterTaxGroup Get(TXMMasterTaxGroupKey key)
        {
            // A file number of zero returns null, the same result as a missing key, so callers
            // cannot tell the two apart.
            if (_fileNum != 0)
            {
                var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TXMMasterTaxGroup { PrimaryKey = key } };
                if (record.FetchEQ())
                {
                    // The qualified name is stamped on the fetched entity so that it carries a
                    // reference back to this repository.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        ///<summary >
        ///Adds the given TXMMasterTaxGroup to the repository..
        ///</summary>
        ///<param name="entity">The entity.</param>
        ///<exception cref="System.Data.DataException">Data Conflict: TXMMasterTaxGroup could not be added.</exception>
        /// <seealso cref="VelreLor.AccountingCore.Interfaces.RepositoryBase" />
        public override void Add(TXMMasterTaxGroup entity)
        {
            if (_fileNum != 0)
            {
                // Row_ID is cleared before insert, so any value the caller supplied is dropped and
                // never written.
                entity.Row_ID = null; // We don't support this property, so make sure it doesn't get saved
                var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                // The record is read back by key after the insert. If it cannot be found, the add
                // is treated as a conflict and a DataException is thrown.
                if (!record.FetchEQ())
                {
                    throw new DataException(string.Format("Data Conflict: TXMMasterTaxGroup could not be added."));
                }
            }
        }
        
        ///<summary >
        ///Adds the TXMMasterTaxGroup, then returns a ref to the refreshed, new record .
        ///</summary>
        ///<param name="entity">The TXMMasterTaxGroup.</param>
        ///<returns>
        ///A reference to the refreshed, new record.
        ///</returns>
        ///<exception cref="System.Data.DataException">Data Conflict: TXMMasterTaxGroup could not be added.</exception>
        public override TXMMasterTaxGroup AddWithReturn(TXMMasterTaxGroup entity)
        {
            if (_fileNum != 0)
            {
                // Row_ID is cleared here as well, so the returned record never echoes a Row_ID
                // passed in by the caller.
                entity.Row_ID = null; // We don't support this property, so make sure it doesn't get saved
                var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                if (!record.FetchEQ())
                {
                    throw new DataException(string.Format("Data Conflict: TXMMasterTaxGroup could not be added."));
                }
                // Returns the record as it was read back after the insert, not the object that was
                // passed in.
                return record.Data;
            }
            // Reached only when no file is open. Callers get null rather than an exception.
            return null;
        }

        ///<summary >
        ///Removes a record with the given key from the repository.
        ///</summary>
        ///<param name="key">The key.</param>
        /// <seealso cref="VelreLor.AccountingCore.Entities.TXMMasterTaxGroupKey" />
        public override void Remove(TXMMasterTaxGroupKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TXMMasterTaxGroup { PrimaryKey = key } };
                // The existence check with the locking flag set comes before the delete. A missing
                // key is ignored silently, with no exception.
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }

        ///<summary >
        ///Updates the given TXMMasterTaxGroup.
        ///</summary>
        ///<param name="entity">The instance of TXMMasterTaxGroup.</param>
        ///<exception cref="Sage.Data.CRE.DataConflictWithObjectException">Data Conflict:  DateTimeStamp has changed.</exception>
        ///<exception cref="DataConflictWithObjectException">Data Conflict:  Row_ID cannot be changed.</exception>
        ///<exception cref="DataConflictWithObjectException">Data Conflict:  TXMMasterTaxGroup does not exist.</exception>
        /// <seealso cref="VelreLor.AccountingCore.Interfaces.RepositoryBase" />
        public override void Update(TXMMasterTaxGroup entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TXMMasterTaxGroup { PrimaryKey = entity.PrimaryKey } };
                // The locked read means the record stays locked until the update completes or a
                // conflict check releases it.
                if (record.FetchEQ(0, true))
                {
                     // Optimistic concurrency check. If the stored timestamp differs from the one
                     // the caller loaded, another edit came first and the locks are released
                     // before throwing.
                     if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp)) 
                     {
                           // Locks are released before every throw so that a failed update does
                           // not leave the record locked.
                           record.UnlockAllRecords();
                           throw new DataConflictWithObjectException("Data Conflict:  DateTimeStamp has changed.", record.Data);
                     }
                     // The caller must pass back the same Row_ID it read. Row_ID is never allowed
                     // to change through an update.
                     if (!record.Data.Row_ID.Equals(entity.Row_ID))
                     {
                         record.UnlockAllRecords();
                         throw new DataConflictWithObjectException("Data Conflict:  Row_ID cannot be changed.", record.Data);
                     }
                    // The whole entity replaces the stored data only after both concurrency checks
                    // pass.
                    record.Data = entity;
                    record.Update();
                    // Re-reads the record after writing. The result is not used here, but the
                    // sequence mirrors UpdateWithReturn.
                    record.FetchEQ();
                    return;
                }
                // A missing record is reported as a data conflict, which also covers a row deleted
                // since it was loaded.
                throw new DataConflictWithObjectException("Data Conflict:  TXMMasterTaxGroup does not exist.");
            }
        }

        ///<summary >
        ///Updates the given TXMMasterTaxGroup.
        ///</summary>
        ///<param name="entity">The instance of TXMMasterTaxGroup.</param>
        ///<returns>A reference to the updated TXMMasterTaxGroup.</returns>
        ///<exception cref="Sage.Data.CRE.DataConflictWithObjectException">Data Conflict:  DateTimeStamp has changed.</exception>
        ///<exception cref="DataConflictWithObjectException">Data Conflict:  Row_ID cannot be changed.</exception>
        ///<exception cref="DataConflictWithObjectException">Data Conflict:  TXMMasterTaxGroup does not exist.</exception>
        public TXMMasterTaxGroup UpdateWithReturn(TXMMasterTaxGroup entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new TXMMasterTaxGroup { PrimaryKey = entity.PrimaryKey } };
                // The same locking and conflict rules as Update apply here. Keep the two methods
                // in step when changing either one.
                if (record.FetchEQ(0, true))
                {
                     if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp)) 
                     {
                           record.UnlockAllRecords();
                           throw new DataConflictWithObjectException("Data Conflict:  DateTimeStamp has changed.", record.Data);
                     }
                     if (!record.Data.Row_ID.Equals(entity.Row_ID))
                     {
                         record.UnlockAllRecords();
                         throw new DataConflictWithObjectException("Data Conflict:  Row_ID cannot be changed.", record.Data);
                     }
                    record.Data = entity;
                    record.Update();
                    record.FetchEQ();
                    // Returns the re-read record, so values filled in during the write are visible
                    // to the caller.
                    return record.Data;
                }
                throw new DataConflictWithObjectException("Data Conflict:  TXMMasterTaxGroup does not exist.");
            }
            // Reached only when no file is open.
            return null;
        }
        /// <summary>
        /// Gets the length of the field.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public ushort GetFieldLength(string propertyName)
        {
            // The field length is narrowed to ushort. An unknown property yields the length of a
            // default FieldDef.
            return ((ushort)GetFieldDef(propertyName).FieldLength);
        }

        ///<summary >
        ///Gets the field definition by property name.
        ///</summary>
        ///<param name="propertyName">Name of the property.</param>
        ///<returns>FieldDef</returns>
        public FieldDef GetFieldDef(string propertyName)
        {
            // Cached definitions are returned without touching the data file.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }
            // A default FieldDef is returned whenever the lookup fails or no file is open, so
            // callers never receive null.
            var fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                // Any failure, such as an unmapped property or an unknown field name, is swallowed
                // and the default is returned uncached.
                try
                {
                    var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Add is safe from duplicate keys because the ContainsKey check above runs
                    // first. Concurrent callers could still race, since the dictionary is not
                    // synchronized.
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                }
            }
            return fieldDef;
        }

        ///<summary >
        /// Gets the item alpha
        ///</summary>
        ///<param name="propertyName">Name of the property mapped to pervasive.</param>
        ///<param name="itemNumber">Item number.</param>
        ///<returns>ItemAlpha</returns>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var itemAlpha = new ItemAlpha();
            // An empty ItemAlpha is returned when no file is open or the lookup throws.
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    // The field, file and item identifiers are stamped on the result so that the
                    // pick-list entry can be traced back to its source.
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

        ///<summary >
        /// Gets an enumerable of combo items
        ///</summary>
        ///<param name="propertyName">The name of the corresponding property to the Pervasive field.</param>
        ///<returns>IEnumerable&lt;ItemAlpha&gt;</returns>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var itemAlphaList = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<TXMMasterTaxGroup>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Item numbers are one-based and run up to NumItems. For example, NumItems of
                    // 3 gives items 1, 2 and 3.
                    for (int itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
                    {
                        var itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNum);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = itemNum;
                        itemAlphaList.Add(itemAlpha);
                    }
                }
                catch (Exception)
                {
                }
            }
            return itemAlphaList;
        }
        /// <summary>
        /// Gets the description of Pervasive file fields in a user friendlier manner.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>System.String.</returns>
        public string GetHumanReadableDescription(string propertyName)
        {
            // A null name is rejected because a Dictionary lookup would throw on a null key.
            if (propertyName == null) throw new ArgumentNullException("propertyName");
            string value;
            // An unknown property name returns null rather than throwing.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out value);
            return value;
        }
        ///<summary >
        /// Initializes the specified TXMMasterTaxGroup.
        ///</summary>
        ///<param name="entity">The TXMMasterTaxGroup.</param>
        public override void Initialize(TXMMasterTaxGroup entity)
        {
            // The override QualifiedName is used here, while Get stamps the QName constant
            // directly. Both yield the same value.
            entity.RepositoryQualifiedName = QualifiedName;

            entity.EditedState = EditedState.New;
        }

        ///<summary >
        /// Gets the pervasive legacy field name given a property name.
        ///</summary>
        ///<param name="propertyName">Name of the property.</param>
        ///<returns>System.String</returns>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }
        ///<summary >
        /// Class' fully-qualified name.
        ///</summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Created on first use. The mapper receives GetFieldDef, so it can resolve field
        /// definitions through this repository's cache.
        /// </summary>
        private TXMMasterTaxGroupDataMapper DataMapper 
        {
            get { return _dataMapper ?? (_dataMapper = new TXMMasterTaxGroupDataMapper(GetFieldDef)); }
        }
    }
}
