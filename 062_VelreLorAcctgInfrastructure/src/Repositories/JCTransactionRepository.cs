/*
 * Reads and writes job cost transaction records through GenericRecord, using a file number and
 * data folder that a constructor or OpenSession sets. Every data method first checks that file
 * number, and when it is zero returns an empty list, zero, null or false, or does nothing. Each
 * call builds a fresh record through CreateRecord, and all of them share one lazily built data
 * mapper. That mapper is handed GetFieldDef as a callback, while GetFieldDef, GetItemAlpha and
 * GetComboItems call back into the mapper to turn a property name into a field name. The
 * conversion methods turn stored short codes into enum values and display text.
 */
using System;
using System.Collections.Generic;
using VelreLor.Accounting.DAL;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCTransactionRepository : RepositoryBase<JCTransaction, JCTransactionKey>,
        IJCTransactionRepository,
        IEnhancedRepository<JCTransaction, JCTransactionKey>
    {
        /// <summary>
        /// Stamped onto entities as RepositoryQualifiedName by Get and Initialize; it spells out
        /// this class's namespace and name.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCTransactionRepository";
        private const int RecordNum = 1;

        /// <summary>
        /// Created on first access of the DataMapper property and then reused by every record this
        /// instance builds.
        /// </summary>
        private JCTransactionDataMapper _dataMapper;

        /// <summary>
        /// Caches field definitions by property name; only successful lookups are stored, so a
        /// failed lookup is tried again on the next call.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        /// <summary>
        /// Supplies the text GetHumanReadableDescription returns; most names map to themselves, and
        /// the underscored ones map to spaced or hyphenated text.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Job", "Job" },
            { "Extra", "Extra" },
            { "CostCode", "CostCode" },
            { "Category", "Category" },
            { "TransactionType", "TransactionType" },
            { "Run", "Run" },
            { "Sequence", "Sequence" },
            { "TransactionDate", "TransactionDate" },
            { "AccountingDate", "AccountingDate" },
            { "Description", "Description" },
            { "Units", "Units" },
            { "UnitCost", "UnitCost" },
            { "Amount", "Amount" },
            { "DebitAccount", "DebitAccount" },
            { "CreditAccount", "CreditAccount" },
            { "GLJournal", "GLJournal" },
            { "ApplicationofOrigin", "ApplicationofOrigin" },
            { "Batch", "Batch" },
            { "Source", "Source" },
            { "Noncosted_Tax", "Non-costed Tax" },
            { "Vendor", "Vendor" },
            { "Commitment", "Commitment" },
            { "Commitment_Line_Item", "Commitment Line Item" },
            { "AmountType", "AmountType" },
            { "Tax_ID", "Tax ID" },
            { "Contract", "Contract" },
            { "ContractItem", "ContractItem" },
            { "Change_Request_Index", "Change Request Index" },
            { "Change_Request_Detail_Index", "Change Request Detl Index" },
            { "Addon_Index", "Add-on Index" },
            { "Change_Order_Index", "Change Order Index" },
            { "Commitment_CO_Index", "Commitment CO Index" },
            { "CCOD_Index", "CCOD Index" },
            { "ChangeMgmtURL", "ChangeMgmtURL" },
            { "ChangeMgmtRef1", "ChangeMgmtRef1" },
            { "ChangeMgmtRef2", "ChangeMgmtRef2" }
        };

        /// <summary>
        /// Sets neither the file number nor the data folder; OpenSession supplies them.
        /// </summary>
        public JCTransactionRepository()
        {
        }

        public JCTransactionRepository(IPervasiveConnect connection)
        {
            // Resolves the file number for NEW.JCT from the connection and lets OpenSession wrap
            // the connection's folder path in a new DataFolder.
            OpenSession(connection.dataFolder, connection.GetFileNum("NEW.JCT", 1));
        }

        public JCTransactionRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            // Unlike the other constructor, checks both arguments and uses the supplied folder as
            // it is instead of building one from a path.
            if (connect == null)
            {
                throw new ArgumentNullException(nameof(connect));
            }

            _fileNum = connect.GetFileNum("NEW.JCT", 1);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        /// <summary>
        /// Maps stored transaction type codes to the enum, so 24 gives ScheduleValue; unlisted
        /// codes such as 0 or 7 through 15 yield None.
        /// </summary>
        public JCTransactionTypes ConvertTranType(short tranTypeShort)
        {
            switch (tranTypeShort)
            {
                case 1:
                    return JCTransactionTypes.OriginalEstimate;
                case 2:
                    return JCTransactionTypes.PendingEstimateChange;
                case 3:
                    return JCTransactionTypes.ApprovedEstimateChange;
                case 4:
                    return JCTransactionTypes.EstimatedProductionUnits;
                case 5:
                    return JCTransactionTypes.PendingProdUnitChange;
                case 6:
                    return JCTransactionTypes.ApprovedProdUnitChange;
                case 16:
                    return JCTransactionTypes.PendingCommitmentChange;
                case 17:
                    return JCTransactionTypes.ApprovedCommitmentChange;
                case 24:
                    return JCTransactionTypes.ScheduleValue;
                case 25:
                    return JCTransactionTypes.PendingScheduledValueChange;
                case 26:
                    return JCTransactionTypes.ApprovedScheduledValueChange;
                case 33:
                    return JCTransactionTypes.PendingScheduledValueChange2;
                case 34:
                    return JCTransactionTypes.PendingScheduleValueChange3;
                default:
                    return JCTransactionTypes.None;
            }
        }

        /// <summary>
        /// Any code outside 1 to 7, including 0, falls back to Labor, so an unknown code reads the
        /// same as a labor code.
        /// </summary>
        public JCAmountTypes ConvertAmountType(short amountTypeShort)
        {
            switch (amountTypeShort)
            {
                case 1:
                    return JCAmountTypes.Labor;
                case 2:
                    return JCAmountTypes.Material;
                case 3:
                    return JCAmountTypes.Subcontract;
                case 4:
                    return JCAmountTypes.Equipment;
                case 5:
                    return JCAmountTypes.Other;
                case 6:
                    return JCAmountTypes.Overhead;
                case 7:
                    return JCAmountTypes.Units;
                default:
                    return JCAmountTypes.Labor;
            }
        }

        /// <summary>
        /// Only the eleven listed types get text; None and the two commitment change types from
        /// ConvertTranType reach the default, so ConvertTranType(16) followed by this call returns
        /// the default string.
        /// </summary>
        public string ConvertTranTypeToUserFacingString(JCTransactionTypes jcTranType)
        {
            switch (jcTranType)
            {
                case JCTransactionTypes.OriginalEstimate:
                    return "Original Estimate";
                case JCTransactionTypes.ScheduleValue:
                    return "Schedule Value";
                case JCTransactionTypes.EstimatedProductionUnits:
                    return "Estimated Production Units";
                case JCTransactionTypes.PendingEstimateChange:
                    return "Pending Estimate Change";
                case JCTransactionTypes.ApprovedEstimateChange:
                    return "Approved Estimate Change";
                case JCTransactionTypes.ApprovedProdUnitChange:
                    return "Approved Prod Unit Change";
                case JCTransactionTypes.PendingProdUnitChange:
                    return "Pending Prod Unit Change";
                case JCTransactionTypes.PendingScheduledValueChange:
                    return "Pending Scheduled Value Change";
                case JCTransactionTypes.ApprovedScheduledValueChange:
                    return "Approved Scheduled Value Change";
                case JCTransactionTypes.PendingScheduledValueChange2:
                    return "Pending Scheduled Value Change 2";
                case JCTransactionTypes.PendingScheduleValueChange3:
                    return "Pending Schedule Value Change 3";
                default:
                    return "Invalid jc tran type";
            }
        }

        /// <summary>
        /// Walks every record in key 0 order and keeps those whose Batch equals the argument by
        /// ordinal string comparison, so the cost grows with the size of the file.
        /// </summary>
        public IEnumerable<JCTransaction> GetByBatchId(string batch)
        {
            var transactions = new List<JCTransaction>();

            if (_fileNum == 0)
            {
                return transactions;
            }

            var record = CreateRecord();
            // An empty entity serves as the starting key for FetchGE.
            record.Data = new JCTransaction();

            var found = record.FetchGE(0, false);
            while (found)
            {
                if (record.Data.Batch == batch)
                {
                    transactions.Add(record.Data);
                }

                // Gives each fetch its own object, so an entity already added to the list is not
                // the one the next read fills.
                record.Data = new JCTransaction();
                found = record.FetchNext(0, false);
            }

            return transactions;
        }

        /// <summary>
        /// Sums Amount over type 15 records for one commitment. It reads the same file through
        /// JCNewTransaction and its own mapper on key 4 instead of the JCTransaction mapping.
        /// </summary>
        public double GetTransactionsTotalForCommitment(string commitment)
        {
            var total = 0d;

            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCNewTransaction>(_fileNum, _dataFolder, RecordNum, new JCNewTransactionDataMapper(), null);
                // Seeds key 4 with the commitment, line item 1 and type 15, so FetchGE positions
                // at the first record whose key 4 value is at or after these.
                record.Data = new JCNewTransaction
                {
                    Commitment = commitment,
                    CommitmentLineItem = 1,
                    TransactionType = 15
                };

                // Ends at the first record with another commitment or when a fetch fails; records
                // of other types are skipped by the check below and do not end the loop. For
                // example, type 15 amounts of 100 and 50 plus 30 of another type give 150.
                for (var found = record.FetchGE(4, false); found && record.Data.Commitment == commitment; found = record.FetchNext(4, false))
                {
                    if (record.Data.TransactionType == 15)
                    {
                        total += record.Data.Amount;
                    }
                }
            }

            return total;
        }

        /// <summary>
        /// Builds a DataFolder from the path with the default cursor mode and empty remaining
        /// arguments, replacing any folder a constructor set.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, default(CursorMode), "", "");
            _fileNum = fileNum;
        }

        public bool Exists(JCTransactionKey key)
        {
            if (_fileNum == 0)
            {
                return false;
            }

            var record = CreateRecord();
            // A key-only entity is the search value; its other fields stay at their defaults.
            record.Data = CreateWithKey(key);
            return record.Exists(0, false);
        }

        public override JCTransaction Get(JCTransactionKey key)
        {
            if (_fileNum != 0)
            {
                var record = CreateRecord();
                record.Data = CreateWithKey(key);

                if (record.FetchEQ(0, false))
                {
                    // Marks the entity with this repository's name before returning it; a missing
                    // record gives null.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public override void Add(JCTransaction entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            var record = CreateRecord();
            record.Data = entity;
            // Re-reading by key 0 after Insert confirms the record can be found; if it cannot, a
            // DataException is thrown.
            record.Insert();

            if (!record.FetchEQ(0, false))
            {
                throw new System.Data.DataException("Data Conflict: JCTransaction could not be added.");
            }
        }

        public override void Remove(JCTransactionKey key)
        {
            if (_fileNum != 0)
            {
                var record = CreateRecord();
                record.Data = CreateWithKey(key);

                // Deletes only when the key is found, so removing a missing key does nothing; this
                // read passes true where Exists passes false.
                if (record.Exists(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(JCTransaction entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            // The cast exposes PrimaryKey and DateTimeStamp; an entity that is not an
            // EntityBase<JCTransactionKey> throws InvalidCastException here.
            var entityBase = (EntityBase<JCTransactionKey>)entity;
            var record = CreateRecord();
            record.Data = CreateWithKey(entityBase.PrimaryKey);

            // Reads the stored record with the true flag; a missing record throws with no data
            // attached.
            if (!record.FetchEQ(0, true))
            {
                throw new DataConflictWithObjectException("Data Conflict:  JCTransaction does not exist.", null);
            }

            // Optimistic check: if the stored DateTimeStamp differs from the caller's,
            // UnlockAllRecords runs and the stored record travels with the exception so the caller
            // can see the current values.
            if (!record.Data.DateTimeStamp.Equals(entityBase.DateTimeStamp))
            {
                record.UnlockAllRecords();
                throw new DataConflictWithObjectException("Data Conflict:  DateTimeStamp has changed.", record.Data);
            }

            // Swaps in the caller's entity so Update writes its values over the record just read;
            // the result of the final FetchEQ is not checked.
            record.Data = entity;
            record.Update();
            record.FetchEQ(0, false);
        }

        public ushort GetFieldLength(string propertyName)
        {
            // Depends on GetFieldDef, which returns default(FieldDef) when the lookup fails.
            return (ushort)GetFieldDef(propertyName).FieldLength;
        }

        public FieldDef GetFieldDef(string propertyName)
        {
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            var fieldDef = default(FieldDef);

            if (_fileNum != 0)
            {
                // Any exception is swallowed, and default(FieldDef) is returned without being
                // cached.
                try
                {
                    var record = CreateRecord();
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                    // Reached only when every lookup step succeeded, so the cache holds no
                    // defaults.
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                }
            }

            return fieldDef;
        }

        /// <summary>
        /// Goes from property to field name, field number and item entry, then stamps field, file
        /// and item ids onto the result; any failure returns default(ItemAlpha), and nothing is
        /// cached.
        /// </summary>
        public ItemAlpha GetItemAlpha(string propertyName, int itemNumber)
        {
            var itemAlpha = default(ItemAlpha);

            if (_fileNum != 0)
            {
                try
                {
                    var record = CreateRecord();
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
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

        public IEnumerable<ItemAlpha> GetComboItems(string propertyName)
        {
            var items = new List<ItemAlpha>();

            if (_fileNum != 0)
            {
                try
                {
                    var record = CreateRecord();
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                    var fieldDef = record.Dictionary.GetFieldDef(fieldNum);

                    // Items are numbered from 1 through NumItems inclusive, so NumItems 3 gives
                    // items 1, 2 and 3; an exception midway keeps the items already added.
                    for (var itemNumber = 1; itemNumber <= fieldDef.NumItems; itemNumber++)
                    {
                        var item = record.Dictionary.GetItemAlpha(fieldNum, itemNumber);
                        item.FieldID = fieldNum;
                        item.FileID = _fileNum;
                        item.ItemID = itemNumber;
                        items.Add(item);
                    }
                }
                catch (Exception)
                {
                }
            }

            return items;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            // A null name throws; an unknown name returns null because TryGetValue leaves the
            // description at its default. For example, Noncosted_Tax gives Non-costed Tax.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var description);
            return description;
        }

        /// <summary>
        /// Prepares an entity as new by naming this repository and setting EditedState to New; no
        /// record is touched.
        /// </summary>
        public override void Initialize(JCTransaction entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        public override string QualifiedName => QName;

        /// <summary>
        /// Built on first access with GetFieldDef as its callback.
        /// </summary>
        private JCTransactionDataMapper DataMapper =>
            _dataMapper ?? (_dataMapper = new JCTransactionDataMapper(GetFieldDef));

        private GenericRecord<JCTransaction> CreateRecord()
        {
            // Each call makes a new record over the current file number and folder, so a later
            // OpenSession affects only records created after it.
            return new GenericRecord<JCTransaction>(_fileNum, _dataFolder, RecordNum, DataMapper, null);
        }

        private static JCTransaction CreateWithKey(JCTransactionKey key)
        {
            var transaction = new JCTransaction();
            transaction.PrimaryKey = key;
            return transaction;
        }
    }
}
