/*
 * Reads and writes employee allocated-hours records in record slot 13 of a data file that
 * OpenSession selects by folder and file number. Each operation builds a fresh GenericRecord over
 * that file, using the one lazily created DataMapper. A _fileNum of zero means no session is open:
 * reads then return null or an empty list, and writes return false. Update writes only when the
 * stored DateTimeStamp still equals the caller's copy, so an entity that was changed after it was
 * read is not saved over the newer record.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Provide strictly CRUD operations on Employee Allocated Hours.
    /// </summary>
    public class PREmpAllocatedHoursRepository : RepositoryBase<PREmpAllocatedHours, PREmpAllocatedHoursKey>, IPREmpAllocatedHoursRepository
    {
        /// <summary>
        /// Stamped onto each entity returned by Get, and returned again by QualifiedName.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PREmpAllocatedHoursRepository";
        private const int RecordNum = 13;
        private PREmpAllocatedHoursDataMapper _dataMapper;

        /// <summary>
        /// Must run before any other call, because a _fileNum left at zero makes every method fall
        /// through to its null, empty or false result.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }
        /// <summary>
        /// Gets an Allocated Hours by key.
        /// </summary>
        /// <param name="key">The Allocated Hour key.</param>
        /// <returns>The requested Allocated Hour.</returns>
        public override PREmpAllocatedHours Get(PREmpAllocatedHoursKey key)
        {
            if (_fileNum != 0)
            {
                // Only the primary key is filled in, and FetchEQ looks up the record by that key.
                var recEjHeader = new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PREmpAllocatedHours() { PrimaryKey = key } };
                if (recEjHeader.FetchEQ())
                {
                    // The qualified name is set only on a found record, because a miss returns
                    // null.
                    recEjHeader.Data.RepositoryQualifiedName = QName;
                    return recEjHeader.Data;
                }
            }
            return null;
        }

        public IEnumerable<PREmpAllocatedHours> GetAllAllocatedHours()
        {
            var allocatedHours = new List<PREmpAllocatedHours>();
            if (_fileNum != 0)
            {
                var recEjHeader = new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PREmpAllocatedHours() };
                // Walks the whole file in fetch order and keeps every record, with no filter.
                var isSuccess = recEjHeader.FetchFirst();
                while (isSuccess)
                {
                    allocatedHours.Add(recEjHeader.Data);
                    // A new object is assigned before FetchNext, so the next fetch does not work
                    // on the instance already added to the list.
                    recEjHeader.Data = new PREmpAllocatedHours();
                    isSuccess = recEjHeader.FetchNext();
                }
            }
            return allocatedHours;
        }

        /// <summary>
        /// Only one FetchEQ is made, so the list holds at most one record: the one matching this
        /// employee and year.
        /// </summary>
        public IEnumerable<PREmpAllocatedHours> GetAllocatedHours(string employee, int year)
        {
            var allocatedHours = new List<PREmpAllocatedHours>();
            if (_fileNum != 0)
            {
                var recEjHeader = new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PREmpAllocatedHours()
                    {
                        Employee = employee,
                        PayrollYear = (UInt16)year
                    }
                };
                if (recEjHeader.FetchEQ())
                {
                    allocatedHours.Add(recEjHeader.Data);
                    recEjHeader.Data = new PREmpAllocatedHours();
                }
            }
            return allocatedHours;
        }

        /// <summary>
        /// Creates a new Allocated Hours.
        /// </summary>
        /// <param name="entity">The Allocated Hour.</param>
        /// <returns>The success of the creation.</returns>
        public bool Create(PREmpAllocatedHours entity)
        {
            if (_fileNum != 0)
            {
                var recEjHeader = new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                recEjHeader.Insert();
                // The insert is confirmed by reading the key back, so success means the record can
                // be found afterwards, not that Insert reported success.
                if (recEjHeader.FetchEQ())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Deletes an Allocated Hour.
        /// </summary>
        /// <param name="key">The Allocated Hour key.</param>
        /// <returns>The success of the deletion.</returns>
        public bool Delete(PREmpAllocatedHoursKey key)
        {
            if (_fileNum != 0)
            {
                var recEjHeader = new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PREmpAllocatedHours() { PrimaryKey = key } };
                // The second argument matches the locked read that Update uses.
                if (recEjHeader.FetchEQ(0, true))
                {
                    recEjHeader.Delete();
                }
                // The method returns false only when no file is open.
                return true; // no matter what, we return true.
            }
            return false;
        }
        /// <summary>
        /// Modifies an Allocated Hour.
        /// </summary>
        /// <param name="entity">The Allocated Hour.</param>
        /// <returns>The success of the modification.</returns>
        public bool Update(PREmpAllocatedHours entity)
        {
            if (_fileNum != 0)
            {
                var recEjHeader = new GenericRecord<PREmpAllocatedHours>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PREmpAllocatedHours() { PrimaryKey = entity.PrimaryKey } };
                if (recEjHeader.FetchEQ(0, true))
                {
                    // This is an optimistic concurrency check: a stored stamp that differs from
                    // the entity's means the record changed after the caller read it, so nothing
                    // is written and the method returns false.
                    if (recEjHeader.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        recEjHeader.Data = entity;
                        recEjHeader.Update();
                        recEjHeader.FetchEQ(); // clear lock
                        return true;
                    }
                    // The record read above is released on the mismatch path, so it is not left
                    // held.
                    recEjHeader.UnlockAllRecords();
                }
            }
            return false;
        }

        public override void Initialize(PREmpAllocatedHours entity)
        {
            // Any call to Initialize on this repository throws.
            throw new NotImplementedException();
        }

        public override string QualifiedName
        {
            get { return QName; }
        }
        /// <summary>
        /// Gets the Data Mapper, instantiating it as required.
        /// </summary>
        private PREmpAllocatedHoursDataMapper DataMapper
        {
            // Created once on first use, then shared by every GenericRecord this instance builds.
            get { return _dataMapper ?? (_dataMapper = new PREmpAllocatedHoursDataMapper()); }
        }
    }
}
