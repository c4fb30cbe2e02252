using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Merchant Account Repository
    /// </summary>
    /// <seealso cref="VelreLor.AccountingCore.Interfaces.IMerchantAccountRepository" />
    public class MerchantAccountRepository : RepositoryBase<MerchantAccount, string>, IMerchantAccountRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.MerchantAccountRepository";
        private MerchantAccountDataMapper _dataMapper;

        /// <summary>
        /// Initializes a new repository instance.
        /// </summary>
        public MerchantAccountRepository() 
        {
        }

        #region IMerchantAccountRepository implementation
        /// <summary>
        /// Connect to the dataFolder and open the file. The dataFolder is the path to the company folder
        /// </summary>
        /// <param name="dataFolder">Path to the company folder.</param>
        /// <param name="fileNum">File ID</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The folder is wrapped here; the file number must be supplied by the caller, since no
            // constructor opens a session.
            _dataFolder = new DataFolder(dataFolder);    //dataFolder contains the path to the folder
            _fileNum = fileNum;
        }

        /// <summary>
        /// Adds the specified entity to the repository.
        /// </summary>
        /// <param name="entity">The entity to add.</param>
        /// <exception cref="System.Data.DataException">
        /// Merchant Account could not be added.
        /// Merchant Account could not be added.
        /// </exception>
        public override void Add(MerchantAccount entity)
        {            
            // The ID is normally set by Initialize; an entity that was never initialised has no ID
            // and is skipped without error.
            if (_fileNum != 0 && !string.IsNullOrEmpty(entity.MerchantAccountID))
            {
                GenericRecord<MerchantAccount> gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, (int)IndexType.XIOindex09, DataMapper);
                gr.Data = entity;
                gr.Insert();

                if (!gr.FetchEQ((int)PervaiveKeyNum.Primary))
                {
                    throw new System.Data.DataException(string.Format(@"Data Conflict: Merchant account could not be added."));
                }
            }                       
        }
        
        /// <summary>
        /// Gets an entity by it's primary key from the repository.
        /// </summary>
        /// <param name="key">The primary key.</param>
        /// <returns>
        /// The entity if found, null if not.
        /// </returns>
        /// <example>
        /// object entity = repository.Get(<paramref name="key" />);
        /// if(entity != null)
        /// {
        /// 		DoSomething();
        /// }
        /// else
        /// {
        /// 		DoSomethingElse();
        /// }
        /// </example>
        public override MerchantAccount Get(string key)
        {
            if (_fileNum != 0)
            {
                // Index 9 is written as a literal here, while the other methods use
                // IndexType.XIOindex09.
                GenericRecord<MerchantAccount> gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, 9, DataMapper);
                gr.Data = new MerchantAccount();
                gr.Data.PrimaryKey = key;

                if (gr.FetchEQ((int)PervaiveKeyNum.Primary))
                {
                    gr.Data.RepositoryQualifiedName = _qualifiedName;

                    return gr.Data;
                }
            }
            return null;
        }              

        /// <summary>
        /// Removes the entity associated with the specified primary key.
        /// </summary>
        /// <param name="key">The primary key.</param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<MerchantAccount> gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, (int)IndexType.XIOindex09, DataMapper);
                gr.Data = new MerchantAccount();
                gr.Data.PrimaryKey = key;

                // Locked fetch, so the row cannot change before it is deleted; an unknown key
                // deletes nothing.
                if (gr.FetchEQ((int)PervaiveKeyNum.Primary, true))
                {
                    gr.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified entity in the repository.
        /// </summary>
        /// <exception cref="Sage.Data.CRE.DataConflictWithObjectException">
        /// Data Conflict:  Merchant account has changed.
        /// </exception>
        public override void Update(MerchantAccount entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<MerchantAccount> gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, (int)IndexType.XIOindex09, DataMapper);
                gr.Data = new MerchantAccount();
                gr.Data.PrimaryKey = entity.PrimaryKey;

                if (gr.FetchEQ((int)PervaiveKeyNum.Primary, true))
                {
                    // Same timestamp check as job updates: a stale entity is rejected and its lock
                    // released before the conflict is thrown.
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        gr.FetchEQ((int)PervaiveKeyNum.Primary);
                    }
                    else
                    {
                        gr.UnlockAllRecords();
                        throw new Sage.Data.CRE.DataConflictWithObjectException("Data Conflict:  Merchant account has changed.", gr.Data);
                    }
                }
                else
                {
                    throw new Sage.Data.CRE.DataConflictWithObjectException("Data Conflict:  Mechant account has changed.", null);
                }
            }
        }

        /// <summary>
        /// Initializes the specified entity.
        /// </summary>
        /// <remarks>
        /// Sets the entity's qualified repository name and edit state.
        /// </remarks>
        public override void Initialize(MerchantAccount entity)
        {
            // Each call makes a new GUID, so calling Initialize twice on one entity changes its
            // ID.
            entity.MerchantAccountID = System.Guid.NewGuid().ToString();  //set the GUID for the entity here
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the qualified name of this repository.
        /// </summary>
        public override string QualifiedName
        {
            get 
            {
                return _qualifiedName; 
            }
        }

        private MerchantAccountDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new MerchantAccountDataMapper();
                }

                return _dataMapper;
            }
        }
        #endregion

        #region GetAll

        /// <summary>
        /// Gets all. Reads the records in the order: MERCHANT_ACCOUNT (0).
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<MerchantAccount> GetAll()
        {
            // Key 0 orders by merchant account ID; key 4 orders by bank account.
            return _GetAll(0);
        }

        /// <summary>
        /// Gets all in bank account order. Merchant Accounts files are in the order : MERCHANT_ACCOUNT (0), as created, (automatically sorted), BANK_ACCT (4).
        /// </summary>
        /// <returns></returns>
        public IEnumerable<MerchantAccount> GetAllInBankAccountOrder()
        {
            return _GetAll(4);
        }

        private IEnumerable<MerchantAccount> _GetAll(int keyNum)
        {
            // Unlike the job iterators, all records are read eagerly into a list, so the result
            // can be enumerated many times without reading the file again.
            List<MerchantAccount> merchantAccounts = new List<MerchantAccount>();

            if (_fileNum != 0)
            {
                GenericRecord<MerchantAccount> gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, (int)IndexType.XIOindex09, DataMapper);
                gr.Data = new MerchantAccount();

                if (gr.FetchFirst(keyNum))
                {
                    do
                    {
                        // Each account gets the qualified name before it is stored, matching what
                        // Get does for a single record.
                        gr.Data.RepositoryQualifiedName = _qualifiedName;
                        merchantAccounts.Add(gr.Data);
                        gr.Data = new MerchantAccount();
                    }
                    while (gr.FetchNext(keyNum));
                }
            }

            return merchantAccounts;
        }

        /// <summary>
        /// Gets the by bank account.
        /// </summary>
        /// <param name="bankAccount">The bank account.</param>
        /// <returns></returns>
        public MerchantAccount GetByBankAccount(string bankAccount)
        {
            if (_fileNum != 0)
            {
                GenericRecord<MerchantAccount> gr = new GenericRecord<MerchantAccount>(_fileNum, _dataFolder, (int)IndexType.XIOindex09, DataMapper);
                gr.Data = new MerchantAccount();
                gr.Data.BankAccount = bankAccount;

                // Looks up by the bank account key rather than the primary key; with duplicate
                // bank accounts only the first match is returned. No qualified name is set on this
                // result.
                if (gr.FetchEQ((int)IndexKeyNum.BankAccountNum))                
                {
                    return gr.Data;
                }
            }

            return null;
        }

        #endregion GetAll
    }
}
