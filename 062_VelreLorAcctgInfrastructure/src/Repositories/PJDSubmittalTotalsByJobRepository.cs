/*
 * Stores and retrieves PJDSubmittalTotalsByJob rows keyed by a Double, using the same
 * open-session, fetch-by-key and timestamp-checked update pattern found in the other repositories
 * here. Every GenericRecord combines the folder and file number set by OpenSession with RecordNum
 * and a mapper created once. While the file number is zero, reads return null and writes do
 * nothing. Update refuses to overwrite a row whose stored DateTimeStamp differs from the caller's
 * copy.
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
	/// The key type is Double, so Get and Remove take a plain number, not a key object.
	/// </summary>
	public class PJDSubmittalTotalsByJobRepository : RepositoryBase<PJDSubmittalTotalsByJob, Double>, IPJDSubmittalTotalsByJobRepository
	{
        #region PRIVATE FIELDS AND CONSTANTS
        /// <summary>
        /// Shared by all records opened by this instance and created through the DataMapper
        /// property.
        /// </summary>
        private PJDSubmittalTotalsByJobDataMapper _dataMapper;

        #endregion PRIVATE FIELDS AND CONSTANTS

        #region LOGGING CONSTANTS
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDSubmittalTotalsByJobRepository";
        /// <summary>
        /// Identifies the record type within the session file for every fetch, insert, update and
        /// delete below.
        /// </summary>
        private const Int32 RecordNum = 8;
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

			 // No constructor in this class calls OpenSession, so callers must call it before any
			 // data method has an effect.
			 _fileNum = fileNum;
		}
		#endregion

        public override PJDSubmittalTotalsByJob Get(Double key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalTotalsByJob> record = new GenericRecord<PJDSubmittalTotalsByJob>(_fileNum, _dataFolder
                                                                , RecordNum, DataMapper);
                // The lookup entity carries just the key. FetchEQ succeeds only on an exact key
                // match, and then Data holds the stored row.
                record.Data = new PJDSubmittalTotalsByJob { PrimaryKey = key };
                if (record.FetchEQ((int)DeleteType.None))
                {
                    // Uses the same name that QualifiedName returns.
                    record.Data.RepositoryQualifiedName = PJDSubmittalTotalsByJobRepository.QName;
                    return record.Data;
                }
            }
            // Null covers both the unopened-session case and the key-not-found case.
            return null;
        }

        public override void Add(PJDSubmittalTotalsByJob entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalTotalsByJob> searchRecord = new GenericRecord<PJDSubmittalTotalsByJob>(_fileNum, _dataFolder, RecordNum, DataMapper);
                searchRecord.Data = entity;
                // Writes the row, then confirms it by key. A failed confirmation is reported with
                // a DataException.
                searchRecord.Insert();
                if (!(searchRecord.FetchEQ((int)DeleteType.None)))
                    throw new DataException(String.Format("Data Conflict: PJDSubmittalTotalsByJob could not be added."));
            } //if (this._fileNum != 0)
}

        public override void Remove(Double key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalTotalsByJob> searchRecord = new GenericRecord<PJDSubmittalTotalsByJob>(_fileNum, _dataFolder
                                                                          , RecordNum, DataMapper);
                searchRecord.Data = new PJDSubmittalTotalsByJob { PrimaryKey = key };
                // Nothing is deleted and nothing is thrown when the key does not exist.
                if (searchRecord.FetchEQ((int)DeleteType.None, true))
                    searchRecord.Delete();
            } //if (this._fileNum != 0)
}

        public override void Update(PJDSubmittalTotalsByJob entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJDSubmittalTotalsByJob> searchRecord = new GenericRecord<PJDSubmittalTotalsByJob>(_fileNum, _dataFolder, RecordNum, DataMapper);
                //Lock it now!
                searchRecord.Data = new PJDSubmittalTotalsByJob { PrimaryKey = entity.PrimaryKey };

                // Re-reads the current row with the true flag before comparing anything.
                if (searchRecord.FetchEQ((int)DeleteType.None, true))
                {
                    //    // before sending the record back for update, compare timestamps to see whether record has changed since read
                    if ((searchRecord.Data.DateTimeStamp).Equals(entity.DateTimeStamp))
                    {
                        // Replaces the whole row with the caller's entity, not only the changed
                        // fields.
                        searchRecord.Data = entity; //replace all data with what was entered by the user 
                        searchRecord.Update();
                        // This read after the update has its result ignored.
                        searchRecord.FetchEQ((int)DeleteType.None);
                    }
                    else
                    {
                        // Called only on the mismatch path, before the conflict exception is
                        // thrown.
                        searchRecord.UnlockAllRecords();
                        // The exception includes the stored row. For example, a caller holding
                        // stamp T1 against a stored T2 receives the T2 version.
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJDSubmittalTotalsByJob has changed."), searchRecord.Data);
                    }
				}
				else
				{
                    // The row is gone, so null is passed in place of a stored object.
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJDSubmittalTotalsByJob has changed."), null);
                }
            } //if (this._fileNum != 0)
}
        #endregion INTERFACE METHODS (IRepositoryRelationship)

        #region PUBLIC METHODS
        public override void Initialize(PJDSubmittalTotalsByJob entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            // Sets state in memory only. Add must still be called to persist the entity.
            entity.EditedState = EditedState.New;
        }
        #endregion PUBLIC METHODS

        #region PRIVATE PROPERTIES
        public override string QualifiedName
        {
            get { return QName; }
        }

        private PJDSubmittalTotalsByJobDataMapper DataMapper
        {
            // Lazily creates the mapper on the first access and returns the cached instance
            // afterwards.
            get { return _dataMapper ?? (_dataMapper = new PJDSubmittalTotalsByJobDataMapper()); }
        }
        #endregion PRIVATE PROPERTIES
	}
}
