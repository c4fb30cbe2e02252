/*
 * Stores, reads and lists commitment change order detail rows in the DOCUMENT.PJD file through
 * Sage GenericRecord objects, built fresh for each call from the shared file number, data folder
 * and data mapper. A constructor or OpenSession must set the file number and data folder first;
 * while the file number is zero, every data method returns early with false, null or nothing done.
 * Entities read back are stamped with this repository's qualified name. Field definitions read
 * from the record dictionary are cached by property name, and the lazily built data mapper is
 * handed GetFieldDef so it can look up field details through this same cache.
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
    /// Represents the PJDCommitmentChangeOrderDetail (CMCGOD) repository
    /// </summary>
    public class PJDCommitmentChangeOrderDetailRepository : RepositoryBase<PJDCommitmentChangeOrderDetail, PJDCommitmentChangeOrderDetailKey>, IPJDCommitmentChangeOrderDetailRepository
    {
        /// <summary>
        /// Stamped onto entities returned by Get and GetByCommitmentCOIndex, and returned by
        /// QualifiedName, so those entities name the repository they came from.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDCommitmentChangeOrderDetailRepository";
       
        /// <summary>
        /// Passed unchanged as the record number to every GenericRecord this class builds.
        /// </summary>
        private const int RecordNum = 25; 

        /// <summary>
        /// Backing field for the DataMapper property, which builds it on first use.
        /// </summary>
        private PJDCommitmentChangeOrderDetailDataMapper _dataMapper;

        /// <summary>
        /// Gets a list of all PJDCommitmentChangeOrderDetails with a matching CommitmentCOIndex.
        /// </summary>
        /// <param name="ccoIndex"></param>
        /// <returns></returns>
        public IList<PJDCommitmentChangeOrderDetail> GetByCommitmentCOIndex(double ccoIndex)
        {
            // The list is only returned when a file is open; with no file the method returns null
            // rather than an empty list, so callers must check for both.
            var returnValue = new List<PJDCommitmentChangeOrderDetail>();

            if (_fileNum != 0)
            {
                // The seed record carries only Commitment_CO_Index, which gives the
                // greater-or-equal fetch its starting key.
                var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrderDetail { Commitment_CO_Index = ccoIndex } };
                const int index = 70;
                // Index 70 is used for both this fetch and FetchNext, so the walk keeps one key
                // order from start to end.
                bool found = record.FetchGE(index);

                // Stops at the first row whose index differs. For example, with rows keyed 12, 12,
                // 13 and ccoIndex 12, two entities are returned and the loop ends on the 13.
                while (found && record.Data.Commitment_CO_Index.Equals(ccoIndex))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    returnValue.Add(record.Data);
                    // Gives the next fetch a fresh object, so the entity just added to the list is
                    // not reused to hold the following row.
                    record.Data = new PJDCommitmentChangeOrderDetail();
                    found = record.FetchNext(index);
                }

                return returnValue;
            }

            return null;
        }
        /// <summary>
        /// Caches only lookups that succeeded; a failed lookup is not stored and is tried again on
        /// the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
        
        /// <summary>
        /// Maps entity property names to display labels and is read by GetHumanReadableDescription;
        /// several labels differ from the property name, for example CCOD_Misc shows as "Back
        /// Charge".
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary =
          new Dictionary<string, string>{  
            { "Commitment_CO_Detail_Index", "Commitment CO Detail Indx" },
            { "Commitment_CO_Index", "Commitment CO Index" },
            { "Description", "Description" },
            { "Units", "Units" },
            { "Unit_Cost", "Unit Cost" },
            { "Unit_Description", "Unit Description" },
            { "Tax_Group", "Tax Group" },
            { "Pre_Tax_Amount", "Pre Tax Amount" },
            { "Tax", "Tax" },
            { "Amount", "Amount" },
            { "Job_Index", "Job Index" },
            { "Job", "Job" },
            { "Extra", "Extra" },
            { "Cost_Code", "Cost Code" },
            { "Category", "Category" },
            { "Reference_No", "Reference No." },
            { "Price_Date", "Price Date" },
            { "Source_Type", "Source Type" },
            { "Source_Number", "Source Number" },
            { "Reason", "Reason" },
            { "CCOD_Misc", "Back Charge" },
            { "CCOD_Misc_Text", "Misc. Text" },
            { "CCOD_Misc_Date", "Misc. Date" },
            { "CCOD_Misc_List", "Misc. List" },
            { "CCOD_M_Amount", "Misc. Amount" },
            { "Commitment_Item_Index", "Commitment Item Index" },
            { "Commitment", "Commitment" },
            { "Commitment_Item", "Commitment Item" },
            { "Change_Order_Index", "Change Order Index" },
            { "Change_Request_Index", "Change Request Index" },
            { "Change_Request_Detail_Index", "Change Request Detl Index" },
            { "Last_Used_NonCosted_Tax", "Last Used Non-Costed Tax" },
            { "User_Pre_Tax_Amount", "User Pre Tax Amount" },
            { "User_Amount", "User Amount" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
          };        

        /// <summary>
        /// Initializes a new instance of the <see cref="PJDCommitmentChangeOrderDetailRepository" />.
        /// </summary>
        public PJDCommitmentChangeOrderDetailRepository()
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="PJDCommitmentChangeOrderDetailRepository" /> with the supplied IPervasiveConnect.
        /// </summary>
        public PJDCommitmentChangeOrderDetailRepository(IPervasiveConnect connection)
        {
            // Takes the file number for DOCUMENT.PJD from the connection and builds a new
            // DataFolder from the connection's folder path.
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

        /// <summary>
        /// Instantiates the data folder and selects the file.
        /// </summary>
        /// <param name="connect">The IPervasiveConnect which will be used to instantiate the dataFolder there within.</param>
        /// <param name="dataFolder">The dataFolder used to execute this repository..</param>
        public PJDCommitmentChangeOrderDetailRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            // The connection is checked before use because its file number is needed; the data
            // folder is checked only after that lookup has run.
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            _fileNum = connect.GetFileNum("DOCUMENT.PJD", 0);

            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        /// <summary>
        /// Opens the a dataFolder against a file in a repository.
        /// </summary>
        /// <param name="dataFolder">The dataFolder to execute this repository.</param>
        /// <param name="fileNum">The file through which the specified dataFolder will be executed.</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Replaces any earlier folder and file number, so calling it again points the
            // repository at a different file.
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        #region IRepository Members

        /// <summary>
        /// Determines whether a document exists with a given key.
        /// </summary>
        /// <param name="key">The key used to locate the document of interest.</param>
        /// <returns><c>true</c> if the document exists, and <c>false</c> if does not exist.</returns>
        public bool Exists(PJDCommitmentChangeOrderDetailKey key)
        {
            if (_fileNum == 0)
            {
                return false;
            }

            // Only the primary key is set on the probe entity; Exists tests for the key alone.
            var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrderDetail { PrimaryKey = key } };

            bool recordExists = record.Exists();

            return recordExists;
        }

        /// <summary>
        /// Gets a document by its unique key.
        /// </summary>
        /// <param name="key">Primary Key to the entity to be retrieved</param>
        /// <returns>
        /// <see cref="PJDCommitmentChangeOrderDetail" />
        /// </returns>
        public override PJDCommitmentChangeOrderDetail Get(PJDCommitmentChangeOrderDetailKey key)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrderDetail { PrimaryKey = key } };

            // On a match the fetched row replaces the probe data, and it is stamped with QName
            // before being returned.
            if (record.FetchEQ())
            { 
            record.Data.RepositoryQualifiedName = QName;
            return record.Data;
            
            }

            return null;
        }

        /// <summary>
        /// Inserts a new document entity.
        /// </summary>
        /// <param name="entity">The entity which will be assigned an unique File/Seq upon adding to the repository.</param>
        public override void Add(PJDCommitmentChangeOrderDetail entity)
        {
            if (_fileNum == 0)
            {
                return;
            }
            
            // Row_ID is cleared before insert, so any Row_ID the caller set is not written.
            entity.Row_ID = null;

            var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            record.Insert();

            // Reads the new row back by key; if it cannot be found, the insert is treated as a
            // conflict and a DataException is raised.
            if (record.FetchEQ() == false)
            {
                throw new DataException(string.Format("Data Conflict: {0} could not be added.", "PJDCommitmentChangeOrderDetail"));
            }
        }

        /// <summary>
        /// Inserts a new document entity.
        /// </summary>
        /// <param name="entity">The entity to be added.</param>
        /// <returns>The entity inserted.</returns>
        public override PJDCommitmentChangeOrderDetail AddWithReturn(PJDCommitmentChangeOrderDetail entity)
        {
            if (_fileNum == 0)
            {
                return null;
            }
            
            // Same steps as Add, but it returns null instead of nothing when no file is open and
            // returns the record data after the read-back.
            entity.Row_ID = null;

            var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            record.Insert();

            if (record.FetchEQ() == false)
            {
                throw new DataException(string.Format("Data Conflict: {0} could not be added.", "PJDCommitmentChangeOrderDetail"));
            }

            return record.Data;
       }

        /// <summary>
        /// Removes the document with the specified Primary Key.
        /// </summary>
        /// <param name="key">The Primary Key for the entity to be removed.</param>
        public override void Remove(PJDCommitmentChangeOrderDetailKey key)
        {
            if (_fileNum == 0)
            {
                return;
            }

            var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrderDetail { PrimaryKey = key } };

            // A key with no stored row is ignored; the delete only runs when the record is found.
            if (record.Exists(0, true))
            {
                record.Delete();
            }
        }

        /// <summary>
        /// Updates a document by replacing the record with the matching Primary Key.
        /// </summary>
        /// <param name="entity">The updated entity.</param>
        public override void Update(PJDCommitmentChangeOrderDetail entity)
        {
            if (_fileNum == 0)
            {
                return;
            } 

            // Loads the stored row by the entity's key first, so the caller's copy can be compared
            // with the current one before anything is written.
            var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJDCommitmentChangeOrderDetail { PrimaryKey = entity.PrimaryKey } };

            if (record.FetchEQ(0, true))
            {
                // A stored timestamp that differs from the caller's shows the row changed since it
                // was read; UnlockAllRecords runs before the throw, and the exception carries the
                // stored row.
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  DateTimeStamp has changed."), record.Data);
                }

                // The update must keep the stored Row_ID; a differing value raises a conflict,
                // again after unlocking.
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  Row_ID cannot be changed."), record.Data);
                }

                record.Data = entity;
                record.Update();
                // Re-reads the row after the write, following the same read-back pattern as Add.
                record.FetchEQ();
            }
            else
            {
                // Updating a key with no stored row raises a conflict that carries no current
                // object.
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} does not exist.", "PJDCommitmentChangeOrderDetail"), null);
            }
        }
        #endregion

        /// <summary>
        /// Relies on GetFieldDef, so an unknown property or a failed lookup returns the length from
        /// a newly created, empty FieldDef.
        /// </summary>
        public ushort GetFieldLength(string propertyName)
        {
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            // Cache hit path: later calls for the same property return the same FieldDef without
            // touching the record dictionary.
            if (_fieldDefs.ContainsKey(propertyName))
                return _fieldDefs[propertyName];
            
            // Returned as is when no file is open or when any step below throws, since the catch
            // discards the exception.
            FieldDef fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    
                    // Turns the property name into the stored column name, then resolves that name
                    // to a field number in the record dictionary.
                    string mappedColumnName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(mappedColumnName);
                    
                    fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception) { }
            }
            return fieldDef;
        }


        /// <summary>
        /// Any failure leaves the empty ItemAlpha to be returned; on success the item is stamped
        /// with its field number, file number and item number.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha itemAlpha = new ItemAlpha();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    string mappedColumnName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(mappedColumnName);
                    itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                    itemAlpha.FieldID = fieldNum;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception) { }
            }
            return itemAlpha;
        }

        /// <summary>
        /// Lists each choice of a field with a fixed set of values, numbered from 1 to the field's
        /// item count.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var itemAlphas = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PJDCommitmentChangeOrderDetail>(_fileNum, _dataFolder, RecordNum, DataMapper);

                    string mappedColumnName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(mappedColumnName);
                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Item numbers start at 1 and include NumItems; for example, NumItems 3 gives
                    // ItemIDs 1, 2 and 3. If a lookup throws partway through, the items already
                    // added are still returned.
                    for (int index = 1; index <= fieldDef.NumItems; index++)
                    {
                        ItemAlpha itemAlpha = record.Dictionary.GetItemAlpha(fieldNum, index);
                        itemAlpha.FieldID = fieldNum;
                        itemAlpha.FileID = _fileNum;
                        itemAlpha.ItemID = index;
                        itemAlphas.Add(itemAlpha);
                    }
                }
                catch (Exception) { }
            }
            return itemAlphas;
        }

        /// <summary>
        /// Gets the human readable description for a given property name if it exists
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public string GetHumanReadableDescription(string propertyName)
        {
            // A null name throws; a name missing from the mapping returns null, because
            // TryGetValue leaves the output at its default.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string description;

            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);

            return description;
        }

        /// <summary>
        /// Prepares an entity for use with this repository by stamping the qualified name and
        /// setting its state to Validate.
        /// </summary>
        public override void Initialize(PJDCommitmentChangeOrderDetail entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.Validate;
        }

        /// <summary>
        /// Returns the stored column name for a property, using the same mapping that GetFieldDef
        /// and GetItemAlpha use.
        /// </summary>
        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        #region private members

        /// <summary>
        /// Built on first use and kept for later calls; GetFieldDef is passed in as a delegate, so
        /// the mapper reads field details through the same cache.
        /// </summary>
        private PJDCommitmentChangeOrderDetailDataMapper DataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PJDCommitmentChangeOrderDetailDataMapper(GetFieldDef));
            }
        }
         #endregion
    }
}
