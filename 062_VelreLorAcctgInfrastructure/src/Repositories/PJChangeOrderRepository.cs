using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Provides services for PJChangeOrder entities.
    /// </summary>
    public class PJChangeOrderRepository : RepositoryBase<PJChangeOrder, PJChangeOrderKey>,
        IPJChangeOrderRepository
    {
        #region Private Fields
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJChangeOrderRepository";
        /// <summary>
        /// Record type number for change orders within the shared document file.
        /// </summary>
        private const int RecordNum = 22;
        /// <summary>
        /// Cache of field definitions per property name, filled only on successful lookups.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
        /// <summary>
        /// Maps stored field names to display text; keys use the underscored field names, not
        /// property names.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Change_Order_Index", "Change Order Index"},
            {"Job_Index", "Job Index"},
            {"Job", "Job"},
            {"Number", "Number"},
            {"Number_Sort_Key", "Number Sort Key"},
            {"Description", "Description"},
            {"Date", "Date"},
            {"Est_Send_Date", "Est Send Date"},
            {"Contract", "Contract"},
            {"Contract_Item", "Contract Item"},
            {"Schedule_Impact", "Schedule Impact"},
            {"Revised_Completion_Date", "Revised Completion Date"},
            {"Status", "Status"},
            {"Release_to_Accounting", "Release to Accounting"},
            {"Revise_Contract_Amount", "Revise Contract Amount"},
            {"Post_Approved_Date", "Post Approved Date"},
            {"Post_Approved_Time", "Post Approved Time"},
            {"Total_Price", "Total Price"},
            {"Operator_Stamp", "Operator Stamp"},
            {"Row_ID", "Row ID"},
            {"Row_Version", "Row Version"},
        };

        #endregion
        #region Constructors
        public PJChangeOrderRepository()
        {
            
        }

        public PJChangeOrderRepository(IPervasiveConnect connection)
        {
            // Change orders live in the document file opened through the connection.
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD"));
        }

        public PJChangeOrderRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            _fileNum = connect.GetFileNum("DOCUMENT.PJD");
            // Unlike the other constructors, the given virtual folder is used as is rather than
            // built from a path.
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion
        #region Repository Methods

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Evaluates if a Change Order exists
        /// </summary>
        /// <param name="key">Change Order key</param>
        /// <returns>Boolean indicating if the Change Order exists</returns>
        public bool Exists(PJChangeOrderKey key)
        {
            if (_fileNum == 0) return false;

            // Exists looks the key up on key 0 without loading the entity into a returned object.
            var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJChangeOrder { PrimaryKey = key } };

            return record.Exists(0);
        }

        /// <summary>
        /// Gets a Change Order that matches the specified key.
        /// </summary>
        /// <param name="key">Change Order key</param>
        /// <returns>Change Order</returns>
        public override PJChangeOrder Get(PJChangeOrderKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJChangeOrder { PrimaryKey = key }
                };

                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up by Change_Order_Index alone, relying on key 0 being built from that field.
        /// </summary>
        public PJChangeOrder Get(double key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJChangeOrder { Change_Order_Index = key }
                };

                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Add a new Change Order record to the repository's data source.
        /// </summary>
        /// <param name="entity">Change Order record to add.</param>
        public override void Add(PJChangeOrder entity)
        {
            if (_fileNum == 0) return;

            // Allow Pervasive.SQL to generate the Row_ID.
            entity.Row_ID = null;

            var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            record.Insert();

            // Verify the data was written to the data source.
            if (!record.FetchEQ(0))
                throw new DataException(String.Format("Data Conflict: PJChangeOrder could not be added."));
        }

        /// <summary>
        /// Add a new Change Order record to the repository's data source and return the updated entity after add.
        /// </summary>
        /// <param name="entity">Change Order record to add.</param>
        public override PJChangeOrder AddWithReturn(PJChangeOrder entity)
        {
            if (_fileNum == 0) return null;

            // Allow Pervasive.SQL to generate the Row_ID.
            entity.Row_ID = null;

            var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            record.Insert();

            // Verify the data was written to the data source.
            if (!record.FetchEQ(0))
                throw new DataException(String.Format("Data Conflict: PJChangeOrder could not be added."));
            return record.Data;
        }

        /// <summary>
        /// Remove the Change Order record that matches the specified key from the repository's data source.
        /// </summary>
        /// <param name="key">Change Order record key to remove.</param>
        public override void Remove(PJChangeOrderKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJChangeOrder { PrimaryKey = key }
                };

                // Exists with the lock flag set holds the record before delete; absent keys are
                // ignored.
                if (record.Exists(0, true))
                    record.Delete();
            }

        }

        public void Remove(double key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJChangeOrder { Change_Order_Index = key }
                };

                if (record.FetchEQ(0, true))
                    record.Delete();
            }
        }

        /// <summary>
        /// Update the Change Order record that matches the specified entity in the repository's data source.
        /// </summary>
        /// <param name="entity">Change Order entity.</param>
        public override void Update(PJChangeOrder entity)
        {
            if (_fileNum == 0) return;

            var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                // Attempt to find the key in the data store by getting it ready to lock.
                Data = new PJChangeOrder { PrimaryKey = entity.PrimaryKey }
            };

            // The lock is released explicitly before each conflict throw below; on success it is
            // left to the update.
            if (record.FetchEQ(0, true)) // <--- Locks record!
            {
                // Assume that original properly came from this repository.
                if (!record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  DateTimeStamp has changed."),
                        record.Data);
                }
                // Row_ID is generated by the store on insert and must not change through an
                // update.
                if (!record.Data.Row_ID.Equals(entity.Row_ID))
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  Row_ID cannot be changed."),
                        record.Data);
                }

                record.Data = entity;
                record.Update();

                // Re-reading after the write refreshes the record buffer, including any values set
                // by the store.
                record.FetchEQ(0);
                return;
            }

            // Could not find this change order in data store; throw a data conflict.
            throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJChangeOrder does not exist."), null);
        }

        /// <summary>
        /// Checks if there is another Change Order with the same Change Order number
        /// </summary>
        /// <param name="number">The change order number to be tested</param>
        /// <param name="jobIndex">The Job record to which the change orders are assigned</param>
        public bool NumberDoesExist(string number, double jobIndex)
        {
            if (_fileNum == 0) return false;

            bool duplicateExists = false;

            // FetchGE positions at the first key at or above this number and job. The loop then
            // scans forward on key 0 until it reaches an exact match or the end of the file, so a
            // miss reads every later record.
            var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJChangeOrder { Number = number, Job_Index = jobIndex }
            };

            bool found = record.FetchGE(0);
            while(found) 
            {
                if (string.Equals(record.Data.Number, number) && jobIndex.Equals(record.Data.Job_Index))
                {
                    duplicateExists = true;
                    break;
                }
                record.Data = new PJChangeOrder();
                found = record.FetchNext(0);
            }
            
            return duplicateExists;
        }

        /// <summary>
        /// Retrieves the last (ascending order) Change Order record for a Job
        /// </summary>
        /// <param name="jobIndex">The Job record to which the change orders are assigned</param>
        /// <returns>The Change order number found or empty string</returns>
        public string GetLastNumber(double jobIndex)
        {
            // Returns null when no file is open, but an empty string when the job has no change
            // orders.
            if (_fileNum == 0) return null;

            string lastNumber = string.Empty;
            var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                //Light weight object containing the range criteria, i.e. Job.
                Data = new PJChangeOrder { Job_Index = jobIndex }
            };
            //Get the first record greater than or equal to this job
            bool found = record.FetchGE(44);

            //While there are records and the records are for this job
            while (found && record.Data.Job_Index.Equals(jobIndex))
            {
                //get the number and save it.
                lastNumber = record.Data.Number;
                record.Data.RepositoryQualifiedName = QName;
                // A new instance per fetch keeps the saved number from being tied to a reused
                // buffer.
                record.Data = new PJChangeOrder();
                found = record.FetchNext(44);
            }
            
            return lastNumber;
        }

        public ushort GetFieldLength(string propertyName)
        {
            // With no file or a failed lookup this returns the length of a default FieldDef.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            // Cached definitions skip the dictionary lookup; failures are not cached and are
            // retried on each call.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            FieldDef fieldDef = new FieldDef();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldID = record.Dictionary.GetFieldNum(fieldName);
                    fieldDef = record.Dictionary.GetFieldDef(fieldID);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                    //NOTE: silent fail for backwards compatibility
                }
            }
            return fieldDef;
        }

        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            ItemAlpha itemAlpha = new ItemAlpha();
            
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldID = record.Dictionary.GetFieldNum(fieldName);
                    // The IDs are stamped afterward so the item can be traced back to its field,
                    // file and position.
                    itemAlpha = record.Dictionary.GetItemAlpha(fieldID, itemNumber);
                    itemAlpha.FieldID = fieldID;
                    itemAlpha.FileID = _fileNum;
                    itemAlpha.ItemID = itemNumber;
                }
                catch (Exception)
                {
                    //NOTE: silent fail for backwards compatibility
                }
            }
            return itemAlpha;
        }

        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            List<ItemAlpha> items = new List<ItemAlpha>();
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<PJChangeOrder>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldID = record.Dictionary.GetFieldNum(fieldName);
                    FieldDef fieldDef = record.Dictionary.GetFieldDef(fieldID);

                    // Dropdown items are numbered from 1 through NumItems inclusive. A failure
                    // partway returns the items gathered so far.
                    for (int itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
                    {
                        ItemAlpha item = record.Dictionary.GetItemAlpha(fieldID, itemNum);
                        item.FieldID = fieldID;
                        item.FileID = _fileNum;
                        item.ItemID = itemNum;
                        items.Add(item);
                    }
                }
                catch (Exception)
                {
                    //NOTE: silent fail for backwards compatibility
                }
            }
            return items;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));

            string hrd;
            // An unknown name gives null rather than throwing.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out hrd);

            return hrd;
        }

        public override void Initialize(PJChangeOrder entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        public override string QualifiedName
        {
            get { return QName; }
        }
        #endregion

        #region Private Properties
        private PJChangeOrderDataMapper _dataMapper;
        private PJChangeOrderDataMapper DataMapper
        {
            get
            {
                // The mapper is created once and given GetFieldDef so it can look up field
                // definitions through this repository and its cache.
                return _dataMapper ?? (_dataMapper = new PJChangeOrderDataMapper(GetFieldDef));
            }
        }
        #endregion
    }


}
