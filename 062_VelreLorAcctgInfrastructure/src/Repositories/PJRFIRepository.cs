using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;


namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository Class for PJRFI Entity
    /// Request For Information document
    /// </summary>
    public class PJRFIRepository : EnhancedRepositoryBase<PJRFI, PJRFIKey>, IPJRFIRepository
    {
        /// <summary>
        /// Created lazily on first use of EnhancedDataMapper and kept for the life of the
        /// repository.
        /// </summary>
        private PJRFIDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PJRFIDataMapper(GetFieldDef)); }
        }

        /// <summary>
        /// Record number passed to every GenericRecord this repository builds.
        /// </summary>
        protected override int RecordNum => 4;


        /// <summary>
        /// Default constructor - OpenSession must be called to pass in connection parameters
        /// </summary>
        public PJRFIRepository() { }

        /// <summary>
        /// Constructor takes OpenSession out of hands of caller
        /// </summary>
        /// <param name="connection">Defines location of database</param>
        public PJRFIRepository(IPervasiveConnect connection)
        {
            // Opens on the "DOCUMENT.PJD" file number that the connection resolves.
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }


        /// <summary>
        /// Stores the file number and folder directly instead of calling OpenSession, so the
        /// caller-supplied folder is used as given; both arguments must be non-null.
        /// </summary>
        public PJRFIRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }
            _fileNum = connection.GetFileNum("DOCUMENT.PJD", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }


        /// <summary>
        /// Implicit Index Based look-up
        /// </summary>
        /// <returns>One record that matches key</returns>
        public PJRFI Get(double rfiIndex)
        {
            return base.Get(new PJRFIKey { RFI_Index = rfiIndex });
        }

        /// <summary>
        /// Implicit Index Based Delete
        /// </summary>
        public void Remove(double rfiIndex)
        {
            base.Remove(new PJRFIKey { RFI_Index = rfiIndex });
        }

        /// <summary>
        /// Explicit Indexed Based look-up by Job_Index, RNUM_Sort_Key
        /// </summary>
        /// <param name="key">Job and RFI number to search for</param>
        /// <returns>Datastore result. If none matching criteria, returns null</returns>
        public PJRFI Get(PJRFINumberKey key)
        {
            // A file number of 0 means no session is open; lookups return null rather than throw.
            if (_fileNum == 0)
            {
                return null;
            }

            var record = new GenericRecord<PJRFI>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJRFI { Job_Index = key.Job_Index, RNUM_Sort_Key = key.RNUM_Sort_Key }
            };

            // Positions on the first record at or after Job_Index plus RNUM_Sort_Key on index 4,
            // so a miss can land on the next job.
            bool found = record.FetchGE(4);

            // With no RFI number given, this walks every RFI of the job and returns the last one
            // in index 4 order, or null if the job has none.
            if (key.RNUM_Sort_Key == null)
            {
                PJRFI rfi = null;

                while (found && record.Data.Job_Index == key.Job_Index)
                {
                    rfi = record.Data;
                    // A fresh PJRFI is assigned before each fetch so the object just kept is not
                    // overwritten by the next read.
                    record.Data = new PJRFI();

                    found = record.FetchNext(4);
                }

                return rfi;
            }

            // FetchGE can stop on a later job or RFI, so the job and RFI number are checked again
            // before the record is returned.
            return found && record.Data.Job_Index == key.Job_Index
                && Equals(record.Data.RNUM_Sort_Key, key.RNUM_Sort_Key) ? record.Data : default(PJRFI);
        }

        /// <summary>
        /// Gets the Project RFIs in the database
        /// </summary>
        /// <param name="take">the parameter supplient will determine how many record should be retrieved</param>
        /// <returns>one or more records</returns>
        public IEnumerable<PJRFI> Get(int take)
        {
            // Returns null, not an empty list, when no session is open.
            if (_fileNum == 0)
            {
                return null;
            }

            var pjrfi = new List<PJRFI>();
            var genericRecord = new GenericRecord<PJRFI>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJRFI() };

            var found = genericRecord.FetchGE(0);
            // take is checked after found and decremented per record, so take <= 0 gives an empty
            // list; e.g. take 3 yields at most 3 records.
            while (found && take-- > 0)
            {
                pjrfi.Add(genericRecord.Data);
                genericRecord.Data = new PJRFI();
                found = genericRecord.FetchNext(0);
            }

            return pjrfi;
        }

        /// <summary>
        /// Gets the Project RFIs in the database for a particular Job
        /// </summary>
        /// <param name="key">the parameter supplient will help to search for all RFI for a particular Job </param>
        /// <param name="take">how many records should be retrieved</param>
        /// <returns>one or more records</returns>
        public IEnumerable<PJRFI> Get(PJRFINumberKey key, int take)
        {
            // Unlike Get(int), a take of zero or less returns null instead of an empty list.
            if (_fileNum == 0 || take <= 0)
            {
                return null;
            }

            var pjrfi = new List<PJRFI>();
            var genericRecord = new GenericRecord<PJRFI>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJRFI { Job_Index = key.Job_Index } };

            var found = genericRecord.FetchGE(4);
            // Stops at whichever comes first: end of file, take records read, or the first record
            // of a different job.
            while (found && take-- > 0 && genericRecord.Data.Job_Index == key.Job_Index)
            {
                pjrfi.Add(genericRecord.Data);
                genericRecord.Data = new PJRFI();
                found = genericRecord.FetchNext(4);
            }

            return pjrfi;
        }



        /// <summary>
        /// Gets all the Project RFIs in the database for a particular Job
        /// </summary>
        /// <param name="key">the parameter supplient will help to search for all RFI for a particular Job </param>
        /// <returns>one or more records</returns>
        public IEnumerable<PJRFI> GetList(PJRFINumberKey key)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            var pjrfi = new List<PJRFI>();
            var genericRecord = new GenericRecord<PJRFI>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJRFI { Job_Index = key.Job_Index } };

            var found = genericRecord.FetchGE(4);
            // Reads every RFI of the job on index 4 with no limit, stopping at the first record of
            // another job.
            while (found && genericRecord.Data.Job_Index == key.Job_Index)
            {
                pjrfi.Add(genericRecord.Data);
                genericRecord.Data = new PJRFI();
                found = genericRecord.FetchNext(4);
            }

            return pjrfi;
        }

        /// <summary>
        /// Gets the Project RFIs in the database, paged and sorted
        /// </summary>
        public IEnumerable<PJRFI> GetAll(int? take, int skip,
                                                SortDirection sortDirection, PJRFISortOptions sortKey)
        {
            // A file number of 0 means no session is open, so null is returned.
            if (_fileNum == 0)
            {
                return null;
            }

            var genericRecord = new GenericRecord<PJRFI>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJRFI() };

            // Paging and sorting are done by the base GetList; the sort option is passed on as its
            // integer value.
            return GetList(genericRecord, take, skip, sortDirection, (int)sortKey);
        }
    }
}
