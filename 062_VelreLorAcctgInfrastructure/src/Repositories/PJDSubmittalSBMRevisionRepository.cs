/*
 * Provides get, add, remove and update for PJDSubmittalSBMRevision entities in one record type of
 * a session file, using a GenericRecord built from the file number, data folder, RecordNum and a
 * shared data mapper. OpenSession must run first, because every data method checks _fileNum and
 * does nothing when it is zero. Add inserts the entity and then reads it back by key. Update
 * re-reads the stored row with the true flag and compares DateTimeStamp values before overwriting,
 * so a save made in between raises a conflict instead of being lost.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AcctgInfrastructure.DataMappers;
using System.Data;


namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Entities are keyed by PJDSubmittalSBMRevisionKey. _fileNum and _dataFolder are inherited,
	/// and no constructor here sets them.
	/// </summary>
	public class PJDSubmittalSBMRevisionRepository : RepositoryBase<PJDSubmittalSBMRevision, PJDSubmittalSBMRevisionKey>, IPJDSubmittalSBMRevisionRepository
	{
        #region PRIVATE FIELDS AND CONSTANTS
        /// <summary>
        /// Set on first use by the DataMapper property and then reused by every GenericRecord this
        /// instance creates.
        /// </summary>
        private PJDSubmittalSBMRevisionDataMapper _dataMapper;

        #endregion PRIVATE FIELDS AND CONSTANTS

        #region LOGGING CONSTANTS
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDSubmittalSBMRevisionRepository";
        /// <summary>
        /// Each operation passes this number to GenericRecord together with the file number and
        /// folder, so all of them address the same record type.
        /// </summary>
        private const Int32 RecordNum = 7;
        #endregion LOGGING CONSTANTS
		#region INTERFACE METHODS (IRepositoryRelationship)
        //
        // Repository Interface methods
        //

		#region IRepositoryRelationship METHODS
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// Open database connection
			_dataFolder = new DataFolder(dataFolder);

			 // A zero value makes Get return null and makes Add, Remove and Update return without
			 // touching any data.
			 _fileNum = fileNum;
		}
		#endregion

        public override PJDSubmittalSBMRevision Get(PJDSubmittalSBMRevisionKey key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalSBMRevision> record = new GenericRecord<PJDSubmittalSBMRevision>(_fileNum, _dataFolder
                                                                , RecordNum, DataMapper);
                // Only the key is filled in. When FetchEQ finds a match, record.Data holds the
                // stored row.
                record.Data = new PJDSubmittalSBMRevision { PrimaryKey = key };
                if (record.FetchEQ((int)DeleteType.None))
                {
                    // Tags the result with the same name that Initialize assigns through
                    // QualifiedName.
                    record.Data.RepositoryQualifiedName = PJDSubmittalSBMRevisionRepository.QName;
                    return record.Data;
                }
            }
            // Returned both when no file is open and when no row has the key.
            return null;
        }

        public override void Add(PJDSubmittalSBMRevision entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalSBMRevision> searchRecord = new GenericRecord<PJDSubmittalSBMRevision>(_fileNum, _dataFolder, RecordNum, DataMapper);
                searchRecord.Data = entity;
                // Insert is followed by a read-back on the same key. If the row cannot be found
                // afterwards, the method throws a DataException instead of returning quietly.
                searchRecord.Insert();
                if (!(searchRecord.FetchEQ((int)DeleteType.None)))
                    throw new DataException(String.Format("Data Conflict: PJDSubmittalSBMRevision could not be added."));
            } //if (this._fileNum != 0)
}

        public override void Remove(PJDSubmittalSBMRevisionKey key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalSBMRevision> searchRecord = new GenericRecord<PJDSubmittalSBMRevision>(_fileNum, _dataFolder
                                                                          , RecordNum, DataMapper);
                searchRecord.Data = new PJDSubmittalSBMRevision { PrimaryKey = key };
                // The true argument appears only on the fetches that come before a Delete or an
                // Update. A key that is not found makes Remove a silent no-op.
                if (searchRecord.FetchEQ((int)DeleteType.None, true))
                    searchRecord.Delete();
            } //if (this._fileNum != 0)
}

        public override void Update(PJDSubmittalSBMRevision entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalSBMRevision> searchRecord = new GenericRecord<PJDSubmittalSBMRevision>(_fileNum, _dataFolder, RecordNum, DataMapper);
                //Lock it now!
                searchRecord.Data = new PJDSubmittalSBMRevision { PrimaryKey = entity.PrimaryKey };

                if (searchRecord.FetchEQ((int)DeleteType.None, true))
                {
                    //    // before sending the record back for update, compare timestamps to see whether record has changed since read
                    if ((searchRecord.Data.DateTimeStamp).Equals(entity.DateTimeStamp))
                    {
                        // This branch runs only when the stored stamp equals the one the caller
                        // holds. For example, if the caller read stamp T1 and another save changed
                        // it to T2, the stamps differ and control goes to the else branch.
                        searchRecord.Data = entity; //replace all data with what was entered by the user 
                        searchRecord.Update();
                        // Reads the row again after writing. The return value is not checked.
                        searchRecord.FetchEQ((int)DeleteType.None);
                    }
                    else
                    {
                        // Runs before the exception leaves the method, which matters because that
                        // exception skips any later cleanup.
                        searchRecord.UnlockAllRecords();
                        // Carries the stored version of the row so the caller can see what
                        // changed.
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJDSubmittalSBMRevision has changed."), searchRecord.Data);
                    }
				}
				else
				{
                    // Handles a key that is not present at all. The message is the same, but no
                    // stored object exists to attach.
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJDSubmittalSBMRevision has changed."), null);
                }
            } //if (this._fileNum != 0)
}
        #endregion INTERFACE METHODS (IRepositoryRelationship)

        #region PUBLIC METHODS
        public override void Initialize(PJDSubmittalSBMRevision entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            // Only marks the entity in memory as new. Nothing is written until Add runs.
            entity.EditedState = EditedState.New;
        }
        #endregion PUBLIC METHODS

        #region PRIVATE PROPERTIES
        public override string QualifiedName
        {
            get { return QName; }
        }

        private PJDSubmittalSBMRevisionDataMapper DataMapper
        {
            // Built once with ??= style logic, so repeated calls return the same mapper.
            get { return _dataMapper ?? (_dataMapper = new PJDSubmittalSBMRevisionDataMapper()); }
        }
        #endregion PRIVATE PROPERTIES
	}
}
