using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// A repository of CtlFileLocations entities.
    /// </summary>
    public class CtlFileLocationsRepository : EnhancedRepositoryBase<CtlFileLocations, CtlFileLocationsKey>, ICtlFileLocationsRepository
    {
        private CtlFileLocationsDataMapper _dataMapper;

        #region IEnhancedRepository Reference
        /// <summary>
        /// Enhanced Data Mapper.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new CtlFileLocationsDataMapper(GetFieldDef)); }
        }
        protected override int RecordNum
        {
            get { return 1; }
        }
        #endregion
        #region Constructors
        public CtlFileLocationsRepository()
        {
        }
        /// <summary>
        /// Creates a repository object with default (empty) data.
        /// </summary>
        /// <param name="connection">
        /// Information needed to create a session with the database.
        /// </param>
        public CtlFileLocationsRepository(IPervasiveConnect connection)
        {
            // A null connection throws NullReferenceException here, unlike the two-argument
            // constructor, which checks it.
            OpenSession(connection.dataFolder, connection.GetFileNum("TS.CTL"));
        }
        /// <summary>
        /// Create a repository object using an existing session.
        /// </summary>
        /// <param name="dataFolder">
        /// An open data folder object.
        /// </param>
        public CtlFileLocationsRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // Shares the TS.CTL file with the sections repository; RecordNum 1 selects the file
            // location record type.
            _fileNum = connection.GetFileNum("TS.CTL");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion //Constructors

        /// <summary>
        /// Initalize the repository.
        /// </summary>
        /// <param name="dataFolder">The data folder used for accessing database.</param>
        /// <param name="fileNum">The file for accessing database.</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Exclusive, string.Empty, string.Empty);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Add entity into entity store.
        /// </summary>
        /// <param name="fileLocations">Created entity.</param>
        public override void Add(CtlFileLocations fileLocations)
        {
            // A zero file number means no session; the add is silently skipped and nothing signals
            // the caller.
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }

            GenericRecord<CtlFileLocations> record = new GenericRecord<CtlFileLocations>(_fileNum, _dataFolder, RecordNum, DataMapper);

            // Don't set the primary key here, so the PK calc grabs the last count and Add() is only called by the app after a call to Initialize, which
            // executes the Common_EnhancedRecord::GetNextNumber() PK calc.
            record.Data = fileLocations;
            record.Insert();

            // Reading the record back by key confirms the insert landed; failing that, the add is
            // reported as a conflict.
            if (!record.FetchEQ())
            {
                throw new DataException(String.Format("Data Conflict: {0} could not be added.", nameof(CtlFileLocations)));
            }
        }
        /// <summary>
        /// Update an entity in the data store.
        /// </summary>
        /// <param name="fileLocations">Entity containing data to update the entity store.</param>
        public override void Update(CtlFileLocations fileLocations)
        {
            // This method only needs to accodomate changes to the path. All the other fields are system generated or only used by system processes.
            // Delete the record, then re-add it with the new path.
            Remove(fileLocations.PrimaryKey);
            // Remove then Add is not atomic: if Add throws, the original record is already gone.
            // Neither step checks DateTimeStamp, so the concurrency check in the base Update does
            // not apply here.
            Add(fileLocations);
        }
        /// <summary>
        /// Remove an entity from the entity store.
        /// </summary>
        /// <param name="key">Entity key to be removed.</param>
        public override void Remove(CtlFileLocationsKey key)
        {
            if (_fileNum == 0)
            { // _dataFolder could be null after the (upgraded) code disconnects from data layer. The repo(s) should only be used while connected.
                return; // We cannot do anything. Best we can hope is the implementing code checks _dataFolder before buggering the repository.
            }

            GenericRecord<CtlFileLocations> record = new GenericRecord<CtlFileLocations>(_fileNum, _dataFolder, RecordNum, DataMapper);
            record.Data = new CtlFileLocations { PrimaryKey = key };
            // Locks while checking so the delete acts on the record just found; a missing key is
            // ignored, not an error.
            if (record.Exists(0, true))
            {
                record.Delete();
            }
        }
    }
}
