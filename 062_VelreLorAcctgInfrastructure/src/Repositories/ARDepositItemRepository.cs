/*
 * Stores deposit item records keyed by ARDepositItemKey and answers two kinds of range query over
 * them. OpenSession supplies the folder and file number. A file number of 0 makes every method a
 * no-op that returns nothing, null or an empty list. Update rejects a write when the stored
 * DateTimeStamp no longer matches the caller's. GetItemsForDeposit scans key 0 from a seeded bank
 * account, deposit date and deposit ID. The three public customer-and-amount queries share one
 * scan over key 18, which differs only in how it filters on ElectronicPaymentID.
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
    public class ARDepositItemRepository : RepositoryBase<ARDepositItem, ARDepositItemKey>, IARDepositItemRepository
    {
        /// <summary>
        /// Stamped onto entities returned by Get and by Initialize, and exposed through
        /// QualifiedName.
        /// </summary>
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARDepositItemRepository";
        private ARDepositItemDataMapper _dataMapper;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForUpdate);
            _fileNum = fileNum;
        }

        /// <summary>
        /// An item without a BankAccount is dropped without error. A stored item is verified by
        /// reading it back through key 0, and DataException is thrown if it cannot be found.
        /// </summary>
        public override void Add(ARDepositItem entity)
        {
            if (_fileNum == 0)
            {
                // cannot add a record to a non-existant file
                return;
            }

            if (string.IsNullOrEmpty(entity.BankAccount))
            {
                // cannot add (save) a record without a name
                return;
            }

            var depositItem = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, 5, DataMapper)
            {
                Data = entity
            };

            depositItem.Insert();

            if (!depositItem.FetchEQ(0))
            {
                throw new DataException($"Data Conflict: Deposit Item could not be added.");
            }
            return;
        }

        /// <summary>
        /// The whole composite key is copied into the seed record before the exact match on key 0;
        /// a miss or an unopened file both give null.
        /// </summary>
        public override ARDepositItem Get(ARDepositItemKey key)
        {
            if (_fileNum == 0)
            {
                // cannot get a record from a non-existant file
                return null;
            }

            var depositItem = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, 5, DataMapper)
            {
                Data = new ARDepositItem
                {
                    PrimaryKey = key
                }
            };

            if (depositItem.FetchEQ(0))
            {
                depositItem.Data.RepositoryQualifiedName = _qualifiedName;
                return depositItem.Data;
            }

            return null;
        }

        /// <summary>
        /// Deleting an item that does not exist is silently ignored.
        /// </summary>
        public override void Remove(ARDepositItemKey key)
        {
            if (_fileNum == 0)
            {
                // cannot remove a record from a non-existant file
                return;
            }

            var depositItem = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, 5, DataMapper)
            {
                Data = new ARDepositItem
                {
                    PrimaryKey = key
                }
            };

            if (depositItem.FetchEQ(0, true))
            {
                depositItem.Delete();
            }
        }

        /// <summary>
        /// Fetches the stored item by the entity's PrimaryKey and overwrites it only if both
        /// DateTimeStamp values are equal. A stamp mismatch throws DataConflictWithObjectException
        /// carrying the stored item after UnlockAllRecords. A vanished item throws the same
        /// exception type with no object. After a write, the item is re-read by key 0, and that
        /// result is not checked.
        /// </summary>
        public override void Update(ARDepositItem entity)
        {
            if (_fileNum == 0)
            {
                // cannot update a record in a non-existant file
                return;
            }

            var depositItem = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, 5, DataMapper)
            {
                Data = new ARDepositItem
                {
                    PrimaryKey = entity.PrimaryKey
                }
            };

            if (depositItem.FetchEQ(0, true))
            {
                if ((depositItem.Data.DateTimeStamp.Equals(entity.DateTimeStamp)))
                {
                    depositItem.Data = entity;
                    depositItem.Update();
                    depositItem.FetchEQ(0);
                }
                else
                {
                    depositItem.UnlockAllRecords();
                    throw new DataConflictWithObjectException($"Data Conflict:  Deposit Item has changed.", depositItem.Data);
                }
            }
            else
            {
                throw new DataConflictWithObjectException($"Data Conflict:  Deposit Item has changed.");
            }

            return;
        }

        /// <summary>
        /// Prepares a new entity before it is saved: it records this repository's name and marks
        /// the entity as Added.
        /// </summary>
        public override void Initialize(ARDepositItem entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        public override string QualifiedName
        {
            get
            {
                return _qualifiedName;
            }
        }

        /// <summary>
        /// Created on first use and then shared by every record object this repository instance
        /// builds.
        /// </summary>
        private ARDepositItemDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARDepositItemDataMapper();
                }
                return _dataMapper;
            }
        }


        /// <summary>
        /// Retrieve deposit items for the specified deposit
        /// </summary>
        public IEnumerable<ARDepositItem> GetItemsForDeposit(ARDepositKey deposit)
        {
            var retVal = new List<ARDepositItem>();
            if (_fileNum == 0)
            {
                // cannot get a record from a non-existing file
                return retVal;
            }

            // Seeding the three deposit fields makes FetchGE on key 0 start at the first item of
            // that deposit, or just past where it would sort when the deposit has no items.
            GenericRecord<ARDepositItem> ItemsRecord = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, 5, DataMapper)
            {

                Data = new ARDepositItem
                {
                    BankAccount = deposit.BankAccount,
                    DepositDate = deposit.DepositDate,
                    DepositId = deposit.DepositId
                }
            };

            // begin items for the specified deposit
            bool found = ItemsRecord.FetchGE(0);

            // The scan stops at the first record whose bank account, deposit date or deposit ID
            // differs, or at the end of the file. Bank account and deposit ID compare
            // case-insensitively under the current culture, and the date compares exactly. A
            // deposit with three items yields three entries, and the loop ends on the fourth
            // fetch.
            while (found && ItemsRecord.Data.BankAccount.Equals(deposit.BankAccount, StringComparison.CurrentCultureIgnoreCase) &&
                            ItemsRecord.Data.DepositDate.Equals(deposit.DepositDate) &&
                            ItemsRecord.Data.DepositId.Equals(deposit.DepositId, StringComparison.CurrentCultureIgnoreCase))
            {
                // Items collected here are returned without RepositoryQualifiedName being set,
                // unlike those returned by Get.
                retVal.Add(ItemsRecord.Data);

                // clear the object to start a new one
                ItemsRecord.Data = new ARDepositItem();
                found = ItemsRecord.FetchNext(0);
            }
            return retVal;
        }

        /// <summary>
        /// Retrieve deposit items for the specified customer number and amount
        /// </summary>
        /// <returns>all items, including linked ones</returns>
        public IEnumerable<ARDepositItem> GetItemsForCustomerAndAmount(string customer, double amount)
        {
            // Returns every item matching the customer and amount, whatever its
            // ElectronicPaymentID.
            return _GetItemsForCustomerAndAmount(customer, amount, ItemLinkedType.All);
        }

        /// <summary>
        /// Retrieve linked deposit items for the specified customer number and amount
        /// </summary>
        /// <returns>Linked items only</returns>
        public IEnumerable<ARDepositItem> GetLinkedItemsForCustomerAndAmount(string customer, double amount)
        {
            // Keeps only the matching items whose ElectronicPaymentID is not the empty string.
            return _GetItemsForCustomerAndAmount(customer, amount, ItemLinkedType.Linked);
        }

        /// <summary>
        /// Retrieve unlinked deposit items for the specified customer number and amount
        /// </summary>
        /// <returns>Unlinked items only</returns>
        public IEnumerable<ARDepositItem> GetUnlinkedItemsForCustomerAndAmount(string customer, double amount)
        {
            // Keeps only the matching items whose ElectronicPaymentID equals the empty string.
            return _GetItemsForCustomerAndAmount(customer, amount, ItemLinkedType.Unlinked);
        }

        /// <summary>
        /// linkedType only decides which matching records are kept; it does not change how far the
        /// scan runs.
        /// </summary>
        private IEnumerable<ARDepositItem> _GetItemsForCustomerAndAmount(string customer, double amount, ItemLinkedType linkedType)
        {
            var retVal = new List<ARDepositItem>();
            if (_fileNum == 0)
            {
                // cannot get a record from a non-existing file
                return retVal;
            }

            // Seeding Customer and Amount makes the key 18 scan start at the first record at or
            // after that pair.
            GenericRecord<ARDepositItem> ItemsRecord = new GenericRecord<ARDepositItem>(_fileNum, _dataFolder, 5, DataMapper)
            {
                Data = new ARDepositItem
                {
                    Customer = customer,
                    Amount = amount
                }
            };

            // begin items for the specified customer
            bool found = ItemsRecord.FetchGE(18);

            // The loop ends at the first record whose Customer differs case-insensitively or whose
            // Amount is not exactly equal, so it depends on key 18 keeping each
            // customer-and-amount pair together. Amount is a double compared with ==, so only an
            // identical stored double matches.
            while (found && (ItemsRecord.Data.Customer.Equals(customer, StringComparison.CurrentCultureIgnoreCase) && 
                            ItemsRecord.Data.Amount == amount))
            {
                // Suppose three records match and one of them has a payment ID. Then All returns
                // three items, Linked returns one and Unlinked returns two.
                if ((linkedType == ItemLinkedType.All) ||
                    (linkedType == ItemLinkedType.Linked && ItemsRecord.Data.ElectronicPaymentID != string.Empty) ||
                    (linkedType == ItemLinkedType.Unlinked && ItemsRecord.Data.ElectronicPaymentID == string.Empty)) 
                { 
                    // Data is replaced only after a record is kept, so a skipped record's object
                    // is simply reused by the next fetch.
                    retVal.Add(ItemsRecord.Data);

                    // clear the object to start a new one
                    ItemsRecord.Data = new ARDepositItem();
                }
                found = ItemsRecord.FetchNext(18);
            }
            return retVal;
        }

        /// <summary>
        /// Selects the ElectronicPaymentID filter that _GetItemsForCustomerAndAmount applies; the
        /// numeric values are not read anywhere in this class.
        /// </summary>
        private enum ItemLinkedType
        {
            All = 1,
            Linked = 2,
            Unlinked = 3
        }
    }
}
