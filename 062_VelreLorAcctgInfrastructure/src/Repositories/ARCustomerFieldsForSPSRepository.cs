/*
 * Reads and writes customer field records in a data file, one record per customer keyed by the
 * Customer string. OpenSession must run first: it stores the folder and file number that every
 * other method uses to build a GenericRecord with the lazily created data mapper. A file number of
 * 0 makes each method return early with nothing done, null or an empty list. Update only writes
 * when the stored record's DateTimeStamp still equals the caller's, and otherwise throws a
 * conflict exception.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class ARCustomerFieldsForSPSRepository : RepositoryBase<ARCustomerFieldsForSPS, string>, IARCustomerFieldsForSPSRepository
    {
        /// <summary>
        /// Stamped onto every entity returned by Get and GetAllARCustomerDetail, and exposed
        /// through QualifiedName.
        /// </summary>
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARCustomerFieldsForSPSRepository";
        private ARCustomerFieldsForSPSDataMapper _dataMapper;

        /// <summary>
        /// The folder is opened with CursorMode.ForUpdate, and that one folder object serves both
        /// the reads and the writes made in Add, Update and Remove.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForUpdate);
            _fileNum = fileNum;
            
        }

        /// <summary>
        /// Ignores the entity without error when no file is open or Customer is null or empty;
        /// otherwise it inserts the entity and reads it back by key 0.
        /// </summary>
        public override void Add(ARCustomerFieldsForSPS entity)
        {
            if (_fileNum == 0)
            {
                // cannot add a record to a non-existant file
                return;
            }

            if (string.IsNullOrEmpty(entity.Customer))
            {
                // cannot add (save) a record without a name
                return;
            }

            var customer = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper)
            {
                Data = entity
            };

            customer.Insert();

            // The read-back by the same key confirms the insert, and a miss raises DataException;
            // the entity is not given RepositoryQualifiedName here.
            if (!customer.FetchEQ(0))
            {
                throw new DataException($"Data Conflict: Customer could not be added.");
            }
            return;
        }

        /// <summary>
        /// Returns null both when no file is open and when no record matches the key exactly, so
        /// callers cannot tell these two cases apart.
        /// </summary>
        public override ARCustomerFieldsForSPS Get(string key)
        {
            if (_fileNum == 0)
            {
                // cannot get a record from a non-existant file
                return null;
            }

            // Only Customer is seeded, and the exact fetch on key 0 fills in the rest of Data from
            // the matching record.
            var customer = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper)
            {
                Data = new ARCustomerFieldsForSPS
                {
                    Customer = key
                }
            };

            if (customer.FetchEQ(0))
            {
                customer.Data.RepositoryQualifiedName = _qualifiedName;
              
                return customer.Data;
            }

            return null;
        }

        /// <summary>
        /// A missing record is not an error: when the keyed fetch finds nothing, Remove does
        /// nothing.
        /// </summary>
        public override void Remove(string key)
        {
            if (_fileNum == 0)
            {
                // cannot remove a record from a non-existant file
                return;
            }

            var customer = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper)
            {
                Data = new ARCustomerFieldsForSPS
                {
                    Customer = key
                }
            };

            // The fetch passes true before Delete, the same form of fetch that Update uses before
            // it writes.
            if (customer.FetchEQ(0, true))
            {
                customer.Delete();
            }
        }

        /// <summary>
        /// The stored record is fetched by the entity's Customer and overwritten only if its
        /// DateTimeStamp equals the caller's. If another writer saved the record after the caller
        /// read it, the stamps differ and the exception carries the stored record. If the record no
        /// longer exists, the exception carries no object.
        /// </summary>
        public override void Update(ARCustomerFieldsForSPS entity)
        {
            
            if (_fileNum == 0)
            {
                // cannot update a record in a non-existant file
                return;
            }

            var customer = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper)
            {
                Data = new ARCustomerFieldsForSPS
                {
                    Customer = entity.Customer
                }

            };

            if (customer.FetchEQ(0, true))
            {
                if ((customer.Data.DateTimeStamp.Equals(entity.DateTimeStamp)))
                {
                    customer.Data = entity;
                    
                    customer.Update();
                    // Re-reads the written record by the same key; the result of this fetch is not
                    // checked.
                    customer.FetchEQ(0);
                }
                else
                {
                    // UnlockAllRecords runs before the throw on the mismatch path; the success
                    // path has no such call.
                    customer.UnlockAllRecords();
                    throw new DataConflictWithObjectException($"Data Conflict:  Customer has changed.", customer.Data);
                }
            }
            else
            {
                throw new DataConflictWithObjectException($"Data Conflict:  Customer has changed.");
            }

            return;
        }

        /// <summary>
        /// Unlike Initialize in the deposit repositories, this one leaves the entity unchanged.
        /// </summary>
        public override void Initialize(ARCustomerFieldsForSPS entity)
        {
        }

        public override string QualifiedName
        {
            get
            {
                return _qualifiedName;
            }
        }

        /// <summary>
        /// Retrieve the entire customer list ordered by file key
        /// </summary>
        /// <returns>ARCustomerFieldsForSPS entities</returns>
        public IEnumerable<ARCustomerFieldsForSPS> GetAllARCustomerDetail()
        {
            var retVal = new List<ARCustomerFieldsForSPS>();

            if (_fileNum == 0)
            {
                // cannot get a record from a non-existing file
                return retVal;
            }

            var customer = new GenericRecord<ARCustomerFieldsForSPS>(_fileNum, _dataFolder, 1, DataMapper)
            {
                Data = new ARCustomerFieldsForSPS()
            };

            // Walks the whole file in key 0 order starting from the first record; an empty file
            // yields an empty list.
            bool found = customer.FetchFirst(0);

            while (found)
            {
                customer.Data.RepositoryQualifiedName = _qualifiedName;
                // Data is replaced after each Add, so the next FetchNext fills a fresh object
                // rather than the one already in the list.
                retVal.Add(customer.Data);

                // clear the object to start a new one
                customer.Data = new ARCustomerFieldsForSPS();
                found = customer.FetchNext(0);
            }

            return retVal;
        }

        private ARCustomerFieldsForSPSDataMapper DataMapper
        {
            get
            {
                // Created on first use and then reused for every record object this repository
                // instance builds.
                if (_dataMapper == null)
                {                                
                        _dataMapper = new ARCustomerFieldsForSPSDataMapper();                        
                }
                return _dataMapper;
            }
        }

    }
}
