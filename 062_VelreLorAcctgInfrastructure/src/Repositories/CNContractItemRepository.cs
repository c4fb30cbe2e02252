/*
 * Reads and writes contract item records in the ACTIVE.CNC file through GenericRecord, passing
 * record number 10 and a lazily built CNContractItemDataMapper. Each method that touches the file
 * builds a fresh GenericRecord from the shared _fileNum and _dataFolder, which a constructor or
 * OpenSession sets. While _fileNum is 0, reads return null or an empty list and writes return
 * without doing anything. Update compares DateTimeStamp values to detect changes made by someone
 * else. Field definitions and combo choices come from the record's dictionary, with field
 * definitions cached per property name. Contract-scoped queries walk index 0 forward from a key
 * that pairs the contract with an empty item.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CNContractItemRepository : RepositoryBase<CNContractItem, CNContractItemKey>, ICNContractItemRepository
    {
        /// <summary>
        /// Stamped onto each entity that Get returns, and returned by QualifiedName, so an entity
        /// can be traced back to this repository.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CNContractItemRepository";
        /// <summary>
        /// Per-instance cache of field definitions keyed by property name; GetFieldDef adds an
        /// entry only when a lookup succeeds.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();
        /// <summary>
        /// Record number passed to every GenericRecord here; CNContractRepository opens the same
        /// ACTIVE.CNC file with record number 1.
        /// </summary>
        private const int RecordNum = 10;


        /// <summary>
        /// Maps entity property names to display labels for GetHumanReadableDescription; a name
        /// missing here yields null rather than an error.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            {"Contract", "Contract"},
            {"ContractItem", "Contract Item"},
            {"Description", "Description"},
            {"Job", "Job"},
            {"Extra", "Extra"},
            {"Customer", "Customer"},
            {"WorkStarted", "Work Started"},
            {"WorkCompleted", "Work Completed"},
            {"Status", "Status"},
            {"BillingType", "Billing Type"},
            {"Format", "Format"},
            {"SendCosttoBilling", "Send Cost to Billing"},
            {"BillCommitment", "Bill Commitment"},
            {"TypeofSalaryCost", "Type of Salary Cost"},
            {"RetainagePercent", "Retainage Percent"},
            {"MarkupTable", "Markup Table"},
            {"RateTableLabor", "Rate Table Labor"},
            {"RateTableMaterial", "Rate Table Material"},
            {"RateTableSubcontract", "Rate Table Subcontract"},
            {"RateTableEquipment", "Rate Table Equipment"},
            {"RateTableOverhead", "Rate Table Overhead"},
            {"RateTableOther", "Rate Table Other"},
            {"BillingOnhold", "Billing On-hold"},
            {"Misc1", "Misc 1"},
            {"Misc2", "Misc 2"},
            {"ExemptfromFinanceCharg", "Exempt from Finance Charg"},
            {"FinanceChargeType", "Finance Charge Type"},
            {"FinanceChargePercentage", "Finance Charge Percentage"},
            {"FinanceChargeFlatRate", "Finance Charge Flat Rate"},
            {"OriginalContractLabor", "Original Contract Labor"},
            {"OriginalContractMaterl", "Original Contract Materl"},
            {"OriginalContrctSbcntrct", "Original Contrct Sbcntrct"},
            {"OriginalContractEqpment", "Original Contract Eqpment"},
            {"OriginalContractOverhd", "Original Contract Overhd"},
            {"OriginalContractOther", "Original Contract Other"},
            {"OriginalContractTotal", "Original Contract Total"},
            {"UnitsContracted", "Units Contracted"},
            {"UnitofMeasure", "Unit of Measure"},
            {"UnitPrice", "Unit Price"},
            {"StoredMaterials", "Stored Materials"},
            {"ReportedPercentComplete", "Reported Percent Complete"},
            {"UnitsComplete", "Units Complete"},
            {"Scope", "Scope"},
            {"AccountPrefix", "Account Prefix"},
            {"AccountsReceivableAccnt", "Accounts Receivable Accnt"},
            {"RetainageReceivablAccnt", "Retainage Receivabl Accnt"},
            {"DefaultRevenueAccount", "Default Revenue Account"},
            {"RevenueAccountLabor", "Revenue Account Labor"},
            {"RevenueAccountMaterial", "Revenue Account Material"},
            {"RevenueAccountSubcntrct", "Revenue Account Subcntrct"},
            {"RevenueAccountEquipment", "Revenue Account Equipment"},
            {"RevenueAccountOverhead", "Revenue Account Overhead"},
            {"RevenueAccountOther", "Revenue Account Other"},
            {"ExemptStatusTotalBilld", "Exempt Status Total Billd"},
            {"ExemptStatusLabor", "Exempt Status Labor"},
            {"ExemptStatusMaterial", "Exempt Status Material"},
            {"ExemptStatusSubcontract", "Exempt Status Subcontract"},
            {"ExemptStatusEquipment", "Exempt Status Equipment"},
            {"ExemptStatusOverhead", "Exempt Status Overhead"},
            {"ExemptStatusOther", "Exempt Status Other"},
            {"TaxGroupTotalBilled", "Tax Group Total Billed"},
            {"TaxGroupLabor", "Tax Group Labor"},
            {"TaxGroupMaterials", "Tax Group Materials"},
            {"TaxGroupSubcontractor", "Tax Group Subcontractor"},
            {"TaxGroupEquipment", "Tax Group Equipment"},
            {"TaxGroupOverhead", "Tax Group Overhead"},
            {"TaxGroupOther", "Tax Group Other"},
            {"Origin", "Origin"},
            {"ApprovalDate", "Approval Date"},
            {"OperatorStamp", "Operator Stamp"},
            {"DateTimeStamp", "Date Time Stamp"},
        };

        private DataMappers.CNContractItemDataMapper _dataMapper;

        public CNContractItemRepository()
        {
        }

        public CNContractItemRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("ACTIVE.CNC", 0));
        }

        /// <summary>
        /// Unlike the other constructors, this one does not call OpenSession: it keeps the supplied
        /// data folder as is and only looks up the file number.
        /// </summary>
        public CNContractItemRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("ACTIVE.CNC", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        
        /// <summary>
        /// Must run before any data access, because every later method reads _fileNum and
        /// _dataFolder.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ISAMCursor);
            _fileNum = fileNum;
        }

        public override CNContractItem Get(CNContractItemKey key)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            // The probe entity carries only the key; after a successful fetch, record.Data holds
            // the stored values.
            GenericRecord<CNContractItem> record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContractItem() {PrimaryKey = key}
            };

            bool result = record.FetchEQ(0);
            if (!result)
            {
                return null;
            }

            record.Data.RepositoryQualifiedName = QName;

            return record.Data;
        }

        /// <summary>
        /// Insert is followed by a fetch on index 0 to confirm that the new row can be read back by
        /// its key; if it cannot, a DataException is thrown.
        /// </summary>
        public override void Add(CNContractItem entity)
        {
            if (_fileNum == 0) return;
            GenericRecord<CNContractItem> record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = entity,
            };
            record.Insert();
            var result = record.FetchEQ(0);
            if (result == false)
            {
                throw new DataException(string.Format("Data Conflict: CNContractItem could not be added."));
            }
        }

        /// <summary>
        /// A key with no matching record is ignored, so removing a missing item does not throw.
        /// </summary>
        public override void Remove(CNContractItemKey key)
        {
            if (_fileNum == 0) return;
            GenericRecord<CNContractItem> record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContractItem() {PrimaryKey = key}
            };
            var result = record.FetchEQ(0, true);
            if (result)
            {
                record.Delete();
            }
        }

        /// <summary>
        /// The stored row's DateTimeStamp must equal the entity's before it is overwritten; a
        /// mismatch releases the records and throws with the stored row attached, and a missing row
        /// throws with null.
        /// </summary>
        public override void Update(CNContractItem entity)
        {
            if (_fileNum == 0) return;
            GenericRecord<CNContractItem> record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContractItem() {PrimaryKey = entity.PrimaryKey}
            };
            var result = record.FetchEQ(0, true);
            if (result)
            {
                if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.Data = entity;
                    record.Update();
                    // Fetches the record again by the same key after the write; the result of this
                    // fetch is not checked.
                    record.FetchEQ(0);
                }
                else
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  CNContractItem has changed."), record.Data);
                }
            }
            else
            {
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  CNContractItem has changed."), null);
            }
        }

        /// <summary>
        /// Failed lookups, including every call made while _fileNum is 0, return default(FieldDef)
        /// and are not cached, so the next call for the same name tries the dictionary again.
        /// </summary>
        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            FieldDef returnFieldDef = default(FieldDef);
            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    returnFieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, returnFieldDef);
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return returnFieldDef;
        }

        /// <summary>
        /// Builds one ItemAlpha per choice that the dictionary defines for the property's field,
        /// tagged with the field, file and item numbers.
        /// </summary>
        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var returnCollection = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                try
                {
                    var record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    // Item numbers are 1-based and inclusive; for example, NumItems 3 reads items
                    // 1, 2 and 3. NumItems 0 gives an empty list.
                    for (var itemNum = 1; itemNum <= fieldDef.NumItems; itemNum++)
                    {
                        var item = record.Dictionary.GetItemAlpha(fieldNum, itemNum);
                        item.FieldID = fieldNum;
                        item.FileID = _fileNum;
                        item.ItemID = itemNum;
                        returnCollection.Add(item);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return returnCollection;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null) throw new ArgumentNullException("propertyName");
            string returnValue;
            // TryGetValue leaves returnValue null when the name is not in the map.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out returnValue);
            return returnValue;
        }

  
        /// <summary>
        /// Marks a freshly prepared entity as Clean and ties it to this repository.
        /// </summary>
        public override void Initialize(CNContractItem entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Clean;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// The mapper is created on first use and then reused by every record built in this
        /// instance.
        /// </summary>
        private DataMappers.CNContractItemDataMapper DataMapper => _dataMapper ?? (_dataMapper = new DataMappers.CNContractItemDataMapper());

        #region ICNContractItemRepository Members  
        
        /// <summary>
        /// Gets a List of CNContractItem objects that the ContractId has.
        /// </summary>
        /// <param name="contractId">ContractId is a CNContract.</param>
        public IEnumerable<CNContractItem> GetAllContractItems(string contractId)
        {
            var returnCollection = new List<CNContractItem>();

            CNContractItemKey contractItemKey = new CNContractItemKey();
            contractItemKey.Contract = contractId;
            // An empty item number is used so that FetchGE starts at the lowest key of this
            // contract rather than at one item.
            contractItemKey.ContractItem = string.Empty;

            if (_fileNum == 0) return returnCollection;
            GenericRecord<CNContractItem> record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContractItem { PrimaryKey = contractItemKey }
            };
            var result = record.FetchGE(0);

            // The loop stops at the first record whose Contract differs, compared ordinal and
            // case-insensitive, or when the index runs out; a contract with no items returns an
            // empty list.
            while (result && record.Data.Contract.Equals(contractItemKey.Contract, StringComparison.OrdinalIgnoreCase))
            {
                returnCollection.Add(record.Data);
                // A new entity is assigned before each FetchNext so that entities already in the
                // list are not overwritten by the next read.
                record.Data = new CNContractItem();
                result = record.FetchNext(0);
            }
            return returnCollection;
        }

        /// <summary>
        /// Gets the CNContractItem that is previous to the key argument
        /// </summary>
        public CNContractItem GetPreviousContractItem(CNContractItemKey key)
        {
            return GetPrevious(key);
        }

        /// <summary>
        /// Walks the contract's items in index order and keeps only the most recently seen one,
        /// stopping when it reaches key.ContractItem. Example: with items A, B and C and key C, the
        /// list holds [A], then [B], and B is returned. With key A, the list stays empty and the
        /// method returns null. If key.ContractItem is not found, the last item of the contract is
        /// returned.
        /// </summary>
        private CNContractItem GetPrevious(CNContractItemKey key)
        {
            var returnCollection = new List<CNContractItem>();

            CNContractItemKey contractItemKey = new CNContractItemKey();
            contractItemKey.Contract = key.Contract;
            contractItemKey.ContractItem = string.Empty;

            if (_fileNum == 0) return null;
            GenericRecord<CNContractItem> record = new GenericRecord<CNContractItem>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContractItem { PrimaryKey = contractItemKey }
            };
            var result = record.FetchGE(0);

            // These comparisons use CurrentCultureIgnoreCase, while GetAllContractItems uses
            // OrdinalIgnoreCase.
            while (result && record.Data.Contract.Equals(key.Contract, StringComparison.CurrentCultureIgnoreCase) && !record.Data.ContractItem.Equals(key.ContractItem, StringComparison.CurrentCultureIgnoreCase))
            {
                // The Contract test always holds inside the loop, so any earlier entry is cleared
                // and the list never holds more than one item.
                if (record.Data.Contract.Equals(key.Contract, StringComparison.CurrentCultureIgnoreCase) && returnCollection.Count > 0)
                {
                    returnCollection.Clear();
                }
                returnCollection.Add(record.Data);
                record.Data = new CNContractItem();
                result = record.FetchNext(0);
            }
            if (returnCollection.Count > 0)
            {
                return returnCollection[0];
            }
            else
            {
                return null;
            }
            
        }

        #endregion
    }
}
