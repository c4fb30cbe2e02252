/*
 * Reads and writes PJTransmittalItem rows in one record type of the file that the connection
 * resolves for the name DOCUMENT.PJD. Besides fetching by key, it can list every item that shares
 * a TransmittalIndex. It opens a GenericRecord for each call with the session's folder, file
 * number, RecordNum and one cached mapper. Update compares DateTimeStamp values before writing,
 * and a mismatch raises DataConflictWithObjectException with the stored row. When the file number
 * is zero, reads return null and writes do nothing.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AcctgInfrastructure.DataMappers;
using System.Data;


namespace VelreLor.AcctgInfrastructure.Repositories
{
	/// <summary>
	/// Beyond the standard repository methods, it implements IPJTransmittalItemRepository by adding
	/// GetByIndex.
	/// </summary>
	public class PJTransmittalItemRepository : RepositoryBase<PJTransmittalItem, PJTransmittalItemKey>, IPJTransmittalItemRepository
	{
        #region PRIVATE FIELDS AND CONSTANTS
        /// <summary>
        /// Created on first access through DataMapper and reused across all calls.
        /// </summary>
        private PJTransmittalItemDataMapper _dataMapper;

        #endregion PRIVATE FIELDS AND CONSTANTS

        #region LOGGING CONSTANTS
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJTransmittalItemRepository";
        /// <summary>
        /// Every GenericRecord in this class receives this value along with the file number and
        /// folder.
        /// </summary>
        private const Int32 RecordNum = 2;
        #endregion LOGGING CONSTANTS

        #region CONSTRUCTORS
        /// <summary>
        /// Opens the session straight away, using the connection's data folder and the file number
        /// it returns for DOCUMENT.PJD with 0 as the second argument.
        /// </summary>
        public PJTransmittalItemRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

        /// <summary>
        /// Opens no session, so OpenSession must be called before the data methods can read or
        /// write.
        /// </summary>
        public PJTransmittalItemRepository()
        {
        }
        #endregion CONSTRUCTORS

		#region INTERFACE METHODS (IRepositoryRelationship)
        //
        // Repository Interface methods
        //

		#region IRepositoryRelationship METHODS
		public override void OpenSession(string dataFolder, int fileNum)
		{
			// Open database connection
			_dataFolder = new DataFolder(dataFolder);

			 // While this stays zero, every data method, GetByIndex included, returns early.
			 _fileNum = fileNum;
		}
		#endregion

        public override PJTransmittalItem Get(PJTransmittalItemKey key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJTransmittalItem> record = new GenericRecord<PJTransmittalItem>(_fileNum, _dataFolder
                                                                , RecordNum, DataMapper);
                // Only the key is set. On a match, FetchEQ leaves the stored row in record.Data.
                record.Data = new PJTransmittalItem { PrimaryKey = key };
                if (record.FetchEQ((int)DeleteType.None))
                {
                    // Stamps the same name that Initialize assigns.
                    record.Data.RepositoryQualifiedName = PJTransmittalItemRepository.QName;
                    return record.Data;
                }
            }
            // Returned when no file is open or when no row matches the key.
            return null;
        }

        public override void Add(PJTransmittalItem entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJTransmittalItem> searchRecord = new GenericRecord<PJTransmittalItem>(_fileNum, _dataFolder, RecordNum, DataMapper);
                searchRecord.Data = entity;
                // The insert is verified by a read-back on the key, and a failure throws a
                // DataException.
                searchRecord.Insert();
                if (!(searchRecord.FetchEQ((int)DeleteType.None)))
                    throw new DataException(String.Format("Data Conflict: PJTransmittalItem could not be added."));
            } //if (this._fileNum != 0)
}

        public override void Remove(PJTransmittalItemKey key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJTransmittalItem> searchRecord = new GenericRecord<PJTransmittalItem>(_fileNum, _dataFolder
                                                                          , RecordNum, DataMapper);
                searchRecord.Data = new PJTransmittalItem { PrimaryKey = key };
                // Uses the true flag, as Update does, before changing anything. A missing key
                // makes the call a no-op.
                if (searchRecord.FetchEQ((int)DeleteType.None, true))
                    searchRecord.Delete();
            } //if (this._fileNum != 0)
}

        public override void Update(PJTransmittalItem entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<PJTransmittalItem> searchRecord = new GenericRecord<PJTransmittalItem>(_fileNum, _dataFolder, RecordNum, DataMapper);
                //Lock it now!
                searchRecord.Data = new PJTransmittalItem { PrimaryKey = entity.PrimaryKey };

                // Fetches the current row with the true flag so its timestamp can be compared with
                // the caller's copy.
                if (searchRecord.FetchEQ((int)DeleteType.None, true))
                {
                    //    // before sending the record back for update, compare timestamps to see whether record has changed since read
                    if ((searchRecord.Data.DateTimeStamp).Equals(entity.DateTimeStamp))
                    {
                        // Runs only when both stamps are equal, and then replaces every field with
                        // the caller's entity.
                        searchRecord.Data = entity; //replace all data with what was entered by the user 
                        searchRecord.Update();
                        // Reads the row back after writing, and the result is not checked.
                        searchRecord.FetchEQ((int)DeleteType.None);
                    }
                    else
                    {
                        // Called before throwing on a timestamp mismatch.
                        searchRecord.UnlockAllRecords();
                        // For example, a caller holding stamp T1 against a stored T2 receives the
                        // T2 row inside the exception.
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJTransmittalItem has changed."), searchRecord.Data);
                    }
				}
				else
				{
                    // The key no longer exists, so the exception carries null.
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJTransmittalItem has changed."), null);
                }
            } //if (this._fileNum != 0)
}
        #endregion INTERFACE METHODS (IRepositoryRelationship)

        #region PUBLIC METHODS
        public override void Initialize(PJTransmittalItem entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            // Marks the entity as new in memory only. Add is what writes it.
            entity.EditedState = EditedState.New;
        }
        #endregion PUBLIC METHODS

        #region IPJTransmittalItemRepository METHODS

        /// <summary>
        /// Returns null when no file is open, but an empty list when the file is open and nothing
        /// matches. Callers must handle both results.
        /// </summary>
        public IEnumerable<PJTransmittalItem> GetByIndex(double transmittalIndex)
        {
            if (_fileNum == 0)
                return null;
            List<PJTransmittalItem> lines = new List<PJTransmittalItem>();
            var record1 = new GenericRecord<PJTransmittalItem>(_fileNum, _dataFolder
                                                             , RecordNum, DataMapper);
            record1.Data = new PJTransmittalItem { TransmittalIndex = transmittalIndex };
            // FetchGE positions on the first row whose TransmittalIndex is greater than or equal
            // to the given value. For example, asking for 5 with rows at 4, 5, 5 and 7 starts at
            // the first 5.
            var more1 = record1.FetchGE((int)DeleteType.None);
            // The loop stops when the fetches run out or when the index changes. In the example
            // above, it collects the two rows at 5 and stops at 7.
            while (more1 && record1.Data.TransmittalIndex.Equals(transmittalIndex))
            {
                record1.Data.RepositoryQualifiedName = PJTransmittalItemRepository.QName;
                lines.Add(record1.Data);
                // A fresh object is assigned so the entity already added to the list is no longer
                // record1.Data when FetchNext runs.
                record1.Data = new PJTransmittalItem();
                more1 = record1.FetchNext((int)DeleteType.None);
            }//while
            return lines;
        }

        #endregion IPJTransmittalItemRepository METHODS

        #region PRIVATE PROPERTIES
        public override string QualifiedName
        {
            get { return QName; }
        }

        private PJTransmittalItemDataMapper DataMapper
        {
            // Created once on the first access and shared by every record this instance opens.
            get { return _dataMapper ?? (_dataMapper = new PJTransmittalItemDataMapper()); }
        }
        #endregion PRIVATE PROPERTIES
	}
}
