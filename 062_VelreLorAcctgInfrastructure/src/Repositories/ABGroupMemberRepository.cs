using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Constants;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for ABGroupMember data. 
    /// Implements common repository pattern methods:
    ///     Get()
    ///     Add()
    ///     Update()
    ///     Remove()
    /// 
    /// Implements common searching pattern methods:
    ///     Exists()
    /// 
    /// </summary> 
    public class ABGroupMemberRepository :
        RepositoryBase<ABGroupMember, ABGroupMemberKey>, IABGroupMemberRepository
    {
        #region Fields

        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.ABGroupMemberRepository";
        /// <summary>
        /// The CRE record number of the ABGroupMember record
        /// </summary>
        private const int RecordNum = 9;
        private ABGroupMemberDataMapper _dataMapper;
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        #endregion


        /// <summary>
        /// The mapping table between the exposed property names and their related schema column 
        /// human readable names.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary =
            new Dictionary<string, string>
            {
                {"Group_Contact_ID", "Group Contact ID"},
                {"Contact_ID", "Contact ID"},
                {"Contact_Name", "Contact Name"},
                {"Type", "Type"},
                {"Operator_Stamp", "Operator Stamp"},
                {"Row_ID", "Row ID"},
                {"Row_Version", "Row Version"}
            };
            
        #region Constructors/Destructors
        /// <summary>
        /// Constructs a ABGroupMemberRepository with a null connection.  The connection
        /// must later be set by using OpenSession or SetSession before running
        /// any of the query methods.
        /// </summary>
        public ABGroupMemberRepository()
        {
        }

        /// <summary>
        /// Construct an AbGroupMemberRepository passing in the connection.
        /// </summary>        
        public ABGroupMemberRepository(IPervasiveConnect connection)
        {
            // The connection is not null-checked here, so a null connection fails with
            // NullReferenceException.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ABM"));
        }

        /// <summary>
        /// Construct an ABGroupMemberRepository passing in the connection.
        /// </summary>        
        /// <param name="connect">The connection</param>
           /// <param name="dataFolder">The data folder</param>
        public ABGroupMemberRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            // Sanity test connection value.
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            // This constructor takes the data folder as given and does not call OpenSession.
            _fileNum = connect.GetFileNum("MASTER.ABM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

       /// <summary>  
        /// Opens the database session using given data folder path and file number.
        /// </summary>
        /// <param name="dataFolder">The data folder</param>
        /// <param name="fileNum">The file number</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);

            _fileNum = fileNum;
        }

        #endregion

        #region Repository Implementations

        /// <summary>
        /// Checks to see if a ABGroupMember exists
        /// </summary>
        /// <param name="key">The key</param>
        /// <returns>bool: Whether the ABGroupMember exists</returns>
        public bool Exists(ABGroupMemberKey key)
        {
            // A zero file number means no session is open; every query method then returns an
            // empty or default result instead of throwing.
            if (_fileNum == 0)
                return false;

            var rec = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum,
                DataMapper) { Data = new ABGroupMember { PrimaryKey = key } };
            return rec.Exists();
        }

        /// <summary>
        /// Gets a ABGroupMember.
        /// <seealso cref="VelreLor.AccountingCore.Interfaces.IRepository.Get"/>
        /// </summary>          
        public override ABGroupMember Get(ABGroupMemberKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum,
                                                    DataMapper) { Data = new ABGroupMember { PrimaryKey = key } };
                if (rec.FetchEQ())
                {
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds an ABGroupMember.
        /// <seealso cref="VelreLor.AccountingCore.Interfaces.IRepository.Add"/>
        /// </summary> 
        public override void Add(ABGroupMember entity)
        {
            if (_fileNum == 0)
                return;

            // Row_ID is cleared before insert, so any value supplied by the caller is discarded.
            entity.Row_ID = null;
            var ABGroupMemberRecord = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum,
                DataMapper) { Data = entity };
            ABGroupMemberRecord.Insert();
            // The record is read back after insert; a failed read-back is reported as a data
            // conflict.
            if (!ABGroupMemberRecord.FetchEQ())
            {
                throw new DataException(String.Format("Data Conflict: " +
                        "ABGroupMember could not be added.",
                ""));
            }
        }

        /// <summary>
        /// Removes a ABGroupMember.
        /// <seealso cref="VelreLor.AccountingCore.Interfaces.IRepository.Remove"/>
        /// </summary> 
        public override void Remove(ABGroupMemberKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum,
                                                    DataMapper) { Data = new ABGroupMember { PrimaryKey = key } };
                // Exists is called with the lock flag set before Delete; removing a key that does
                // not exist does nothing.
                if (rec.Exists(0, true))
                {
                    rec.Delete();
                }
            }
        }

        /// <summary>
        /// Updates a ABGroupMember.
        /// <seealso cref="VelreLor.AccountingCore.Interfaces.IRepository.Update"/>
        /// </summary>       
        public override void Update(ABGroupMember entity)
        {
            if (_fileNum == 0)
                return;

            var ABGroupMemberRec = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum,
                                                DataMapper) { Data = new ABGroupMember { PrimaryKey = entity.PrimaryKey } };
            // The record is locked while the stored DateTimeStamp and Row_ID are checked against
            // the entity, so a conflict found here leaves the stored record unchanged.
            if (ABGroupMemberRec.FetchEQ(doLock: true))
            {
                // A differing DateTimeStamp means the record was changed since the caller loaded
                // it; locks are released before throwing so the record is not left locked.
                if (!ABGroupMemberRec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    ABGroupMemberRec.UnlockAllRecords();
                    throw new DataConflictWithObjectException(String.Format("Data Conflict: " +
                        " DateTimeStamp has changed.", ""), ABGroupMemberRec.Data);
                }
                // Row_ID is part of the record's identity and may not differ from the stored
                // value.
                if (!ABGroupMemberRec.Data.Row_ID.Equals(entity.Row_ID))
                {
                    ABGroupMemberRec.UnlockAllRecords();
                    throw new DataConflictWithObjectException(String.Format("Data Conflict: " +
                        " Row_ID cannot be changed.", ""), ABGroupMemberRec.Data);
                }
                ABGroupMemberRec.Data = entity;
                ABGroupMemberRec.Update();
                // Re-reading after the update refreshes the record's data from the file.
                ABGroupMemberRec.FetchEQ();
            }
            else
            {
                // A missing record is reported as a conflict with no stored object attached.
                throw new DataConflictWithObjectException(String.Format("Data Conflict: " +
                    " ABGroupMember does not exist.", ""), null);
            }
        }

        /// <summary>
        /// Returns the ushort length for the provided property name.
        /// </summary>
        /// <param name="propertyName">The property name</param>
        /// <returns>ushort: The field length for the provided property</returns>
        public ushort GetFieldLength(string propertyName)
        {
            // The length is narrowed to ushort; an unknown property yields the length of an empty
            // FieldDef.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        /// <summary>
        /// Returns the FieldDef structure for the provided property name.
        /// </summary>
        /// <param name="propertyName">The property name</param>
        /// <returns>FieldDef: The field definition for the column mapping of property</returns>
        public FieldDef GetFieldDef(string propertyName)
        {
            // "The property::CRE Field Def dictionary - found."
            if (_fieldDefs.ContainsKey(propertyName))
                return _fieldDefs[propertyName];

            // An empty FieldDef is returned when no session is open or the lookup throws; only
            // successful lookups are cached, so failures are retried on the next call.
            var fieldDef = new FieldDef();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum,
                        DataMapper);
                    var mappedColumnName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(mappedColumnName);
                    fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    // Add found FieldDef to our dictionary:
                    _fieldDefs.Add(propertyName, fieldDef);

                }
                catch (Exception)
                {
                }

            }
            return fieldDef;
        }

        /// <summary>
        ///     Returns the ItemAlpha structure for the provided property name.
        /// </summary>
        /// <param name="propertyName">The property name</param>
        /// <param name="itemNumber">The item Number</param>
        /// <returns>ItemAlpha: Consists of field broken down into container elements.</returns>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            // Any failure in the lookup is swallowed and a default ItemAlpha is returned.
            var itemAlpha = new ItemAlpha();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var mappedColumnName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(mappedColumnName);
                    itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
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


        /// <summary>
        ///     Returns a list of ItemAlpha structures for the provided property.
        /// </summary>
        /// <param name="propertyName">The property name</param>
        /// <returns>List of ItemAlpha: Consists of field broken down into container elements.</returns>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var comboItems = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var mappedColumnName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(mappedColumnName);

                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Items are numbered from 1 up to NumItems inclusive; if an item lookup throws
                    // partway, the items gathered so far are returned.
                    for (var itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
                    {
                        var itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNum);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = itemNum;

                        comboItems.Add(itemAlpha);
                    }

                }
                catch (Exception)
                {
                }
            }

            return comboItems;
        }

        /// <summary>
        ///     Return the human readable description for a field.
        /// </summary>
        /// <param name="propertyName">The property name</param>
        /// <returns>Returns a human readable description for the field.</returns>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string description;
            // An unmapped property name returns null rather than throwing.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }

        /// <summary>
        ///     Initialize an object.
        /// </summary>
        public override void Initialize(ABGroupMember entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Loaded;
        }

        /// <summary>
        /// Returns the field name given the property name.
        /// </summary>
        /// <param name="propertyName">The property name</param>
        /// <returns>string: Returns the field name for the given property name.</returns>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        /// <summary>
        /// Entities loaded by Get and GetByContactID carry this name in RepositoryQualifiedName.
        /// </summary>
        public override string QualifiedName => QName;

        /// <summary>
        ///  Returns the CRE data mapper for this instance.
        /// </summary>
        private ABGroupMemberDataMapper DataMapper =>
            _dataMapper ?? (_dataMapper = new ABGroupMemberDataMapper(GetFieldDef));

        #endregion

        #region Additional Methods
        /// <summary>
        /// Initializes an ABGroupMember and sets its default values.
        /// </summary>	
        /// <param name="abGroupMember">The ABGroupMember to initialize</param>
        public void InitializeDefaults(ABGroupMember abGroupMember)
        {
            Initialize(abGroupMember);
            // New members default to the Account group type.
            abGroupMember.Type = (short) ABGroupType.Account;
        }


        /// <summary>
        /// Gets a list of ABGroupMember. Will return empty list if none found
        /// </summary>          
        public IEnumerable<ABGroupMember> GetList(ABGroupMemberKey key, int? take = null)
        {
            // A zero or negative take, or no open file, yields null rather than an empty list, so
            // callers must handle null despite the summary's wording.
            if (_fileNum == 0 || (take.HasValue && take.Value <= 0))
                return null;

            var returnResults = new List<ABGroupMember>();

            var rec = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper);
            rec.Data = new ABGroupMember { PrimaryKey = key };
            // hitLimit is true only when no take was given; the name reads inverted, and it means
            // "no limit applies".
            bool hitLimit = !take.HasValue;
            // FetchGE positions at the first record at or after the key, so a key holding only
            // Group_Contact_ID lists that group's members from the start; the loop stops at the
            // first record from another group.
            bool success = rec.FetchGE();
            while (success)
            {
                // When take is set, each matched record consumes one unit before being added;
                // take=2 adds two records and breaks on the third. take is decremented as a
                // nullable, so this check never runs when no limit was given.
                if (!hitLimit && (take--) <= 0)
                    break;

                // Stop when the group changes
                if (!rec.Data.Group_Contact_ID.Equals(key.Group_Contact_ID))
                { break; }

                returnResults.Add(rec.Data);
                // A fresh entity is assigned before each FetchNext so the record already added to
                // the list is not overwritten by the next fetch.
                rec.Data = new ABGroupMember();
                success = rec.FetchNext();
            }

            return returnResults;
        }

        public IEnumerable<ABGroupMember> GetByContactID(Guid contactID)
        {
            var pagedResults = new List<ABGroupMember>();

            if (_fileNum != 0)
            {
                var rec = new GenericRecord<ABGroupMember>(_fileNum, _dataFolder, RecordNum, DataMapper);
                // Contact_ID is searched in upper case; the ByContact index lookup must match the
                // stored form.
                rec.Data = new ABGroupMember { Contact_ID = contactID.ToString().ToUpper() };

                // If no exact match exists the result is an empty list, never null.
                if (rec.FetchEQ(ABConstants.ABMRecordRowSortOrderKeys.GroupMemberTable.ByContactID) == true)
                {
                    do
                    {
                        // This is a special exit route (check for control break to Contact_ID only)
                        if (string.Compare(rec.Data.Contact_ID, contactID.ToString(), true) != 0)
                            break;

                        rec.Data.RepositoryQualifiedName = QName;
                        pagedResults.Add(rec.Data);
                        // A fresh entity per row keeps each added result distinct from the next
                        // fetched record.
                        rec.Data = new ABGroupMember();
                    } while (rec.FetchNext(ABConstants.ABMRecordRowSortOrderKeys.GroupMemberTable.ByContactID));
                }
            }
            return pagedResults;
        }


        #endregion

    }
}
