/*
 * Reads the accounts receivable customer master file through GenericRecord cursors and provides a
 * count of active customers, the full customer list, and a single-customer lock. OpenSession,
 * called directly or by the connection constructor, sets the data folder and file number that
 * every later call uses. While the file number is zero, every method returns its empty result: 0,
 * an empty list, false, or true for unlock. LockCustomer keeps its record in a field so that
 * UnlockCustomer can release the lock through that same record, so the two are meant to be called
 * as a pair.
 */
using System;
using System.Collections.Generic;

using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.Domain;
using VelreLor.Accounting.DAL;
using VelreLor.Accounting.DAL.DataMappers;

/// <summary>
/// ARMasterRepository: Constructs and opens a session including the database and file number
/// </summary>
/// 
namespace VelreLor.Accounting
{
    public class ARMasterRepository : IARMasterRepository
    {
        DataFolder _dataFolder;
        /// <summary>
        /// Zero until OpenSession sets it, and every method checks it before touching the file.
        /// </summary>
        int _fileNum;

        ABContactDataMapper _abContactDataMapper;
        ARCustomerDataMapper _arCustomerDataMapper;
        /// <summary>
        /// Record holding the current customer lock. LockCustomer sets it, and UnlockCustomer
        /// clears it only when unlocking succeeds.
        /// </summary>
        GenericRecord<ARCustomerGLSubset> _customerLockRecord = null;

        /// <summary>
        /// Leaves the file number at zero, so OpenSession must be called before any read returns
        /// data.
        /// </summary>
        public ARMasterRepository()
        {
            
        }

        public ARMasterRepository(IPervasiveConnect connection)
        {
            // Resolves the file number of MASTER.ARM from the connection and opens the session on
            // it.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ARM"));
        }

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Created on first use and then shared by the read methods; LockCustomer builds its own
        /// mapper instead.
        /// </summary>
        ABContactDataMapper ABContactDataMapper
        {
            get
            {
                if (_abContactDataMapper == null)
                {
                    _abContactDataMapper = new ABContactDataMapper();
                }
                return _abContactDataMapper;
            }
        }

        ARCustomerDataMapper ARCustomerDataMapper
        {
            get
            {
                if (_arCustomerDataMapper == null)
                {
                    _arCustomerDataMapper = new ARCustomerDataMapper();
                }
                return _arCustomerDataMapper;
            }
        }

      

        public int GetActiveCustomerCount()
        {
            int ActiveCustomerCount = 0;

            if (_fileNum != 0)
            {
                GenericRecord<ARCustomerGLSubset> oARCustomerRecord = new GenericRecord<ARCustomerGLSubset>(_fileNum, _dataFolder, (int) FileStructures.MasterARM, ARCustomerDataMapper);
                oARCustomerRecord.Data = new ARCustomerGLSubset();

                // Walks every record from FetchFirst through FetchNext and counts only those whose
                // Status equals the active record code. For example, three records with statuses
                // active, other, active give 2.
                bool bfound = oARCustomerRecord.FetchFirst();

                while (bfound)
                {
                    if(oARCustomerRecord.Data.Status == (int) ARMRecordStatusCodes.ActiveRecord)
                    {
                        ActiveCustomerCount ++;
                        oARCustomerRecord.Data = new ARCustomerGLSubset();
                    }
                     
                    bfound = oARCustomerRecord.FetchNext();
                }
            }
            return ActiveCustomerCount;
        }

        public IEnumerable<ARCustomerGLSubset> GetAllARCustomers()
        {
            List<ARCustomerGLSubset> results = new List<ARCustomerGLSubset>();

            if (_fileNum != 0)
            {
                GenericRecord<ARCustomerGLSubset> oARCustomerRecord = new GenericRecord<ARCustomerGLSubset>(_fileNum, _dataFolder, (int)FileStructures.MasterARM, ARCustomerDataMapper);
                oARCustomerRecord.Data = new ARCustomerGLSubset();

                bool bfound = oARCustomerRecord.FetchFirst();

                while (bfound)
                {
                    // A fresh Data object is set after each add, so the next FetchNext fills a new
                    // object instead of overwriting the one already in the list.
                    results.Add(oARCustomerRecord.Data);
                    oARCustomerRecord.Data = new ARCustomerGLSubset();

                    bfound = oARCustomerRecord.FetchNext();
                }
            }
            return results;
        }

        /// <summary>
        /// Locks customer record for transaction
        /// </summary>
        /// <returns>Lock record response</returns>
        public bool LockCustomer(string customer)
        {
            bool bLocked = false;
             if (_fileNum != 0)
             {
                 // Looks the customer up by key with FetchEQ before locking. Returns false when
                 // the file is closed, the customer is not found, or LockRecord throws.
                 _customerLockRecord = new GenericRecord<ARCustomerGLSubset>(_fileNum, _dataFolder, (int)FileStructures.MasterARM, new ARCustomerDataMapper());
                 _customerLockRecord.Data = new ARCustomerGLSubset();
                 _customerLockRecord.Data.Customer = customer;
                 
                 if (_customerLockRecord.FetchEQ())
                 {
                     try
                     {
                         bLocked = _customerLockRecord.LockRecord();
                     }
                     catch (Exception )
                     {
                         //ignored
                     }
                 }
             }
             return bLocked;
        }

        /// <summary>
        /// Release any lock customer.
        /// </summary>
        /// <returns>True if customer is unlocked, false if not. </returns>
        public bool UnlockCustomer()
        {
            bool response = true;
            if (_fileNum != 0)
            {
                // With no lock held the method reports success. The field is cleared only after a
                // successful unlock, so a failed release can be retried.
                if (_customerLockRecord != null)
                {
                    response = _customerLockRecord.UnlockAllRecords();
                    if (response)
                    {
                        _customerLockRecord = null;
                    }
                }
            }
            return response;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released here; the hook exists for derived classes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

        }
		
    }
}
