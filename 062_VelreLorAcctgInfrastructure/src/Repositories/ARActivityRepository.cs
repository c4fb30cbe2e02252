/*
 * Stores and reads ARActivity records by primary key through Sage CRE GenericRecord objects on
 * record number 2 of the file given to OpenSession. OpenSession, called directly or from the
 * connection constructor, sets the data folder and file number that every later call reuses. Each
 * method builds its own GenericRecord around the shared, lazily created mapper. Update uses
 * optimistic concurrency: it fetches the stored row with the locking flag, compares DateTimeStamp,
 * and writes only when the caller's copy is still current. While the file number is 0, the data
 * methods leave storage untouched and Get returns null.
 */
using System;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class ARActivityRepository
        : RepositoryBase<ARActivity, ARActivityKey>, IARActivityRepository
    {
        #region Private Members and Properties

        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARActivityRepository";
        const int _recordNum = 2;
        private ARActivityDataMapper _dataMapper;

        /// <summary>
        /// Created on first use, then shared by every GenericRecord this instance builds.
        /// </summary>
        private ARActivityDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARActivityDataMapper();
                }
                return _dataMapper;
            }
        }

        #endregion

        #region IRepositoryBase

        /// <summary>
        /// Opens the folder with CursorMode.ForwardOnly and stores the file number that the != 0
        /// guards in the data methods test.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            this._dataFolder =
                new DataFolder(dataFolder,
                               CursorMode.ForwardOnly,
                               String.Empty,
                               String.Empty);

            _fileNum = fileNum;
        }

        public override ARActivity Get(ARActivityKey key)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARActivity();
                r.Data.PrimaryKey = key;

                // FetchEQ looks up the key set on r.Data using index 0; on a miss, Get falls
                // through to return null.
                if (r.FetchEQ(0, false))
                {
                    // Tags the returned entity with this repository's qualified name.
                    r.Data.RepositoryQualifiedName = _qualifiedName;

                    return r.Data;
                }
            }

            return null;

        }

        public override void Add(ARActivity entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper)
                        {Data = entity};
                r.Insert();

                // After Insert, the row is looked up again by the entity's key, and a miss is
                // reported as a DataException.
                if (!r.FetchEQ(0, false))
                {
                    throw new DataException(
                        String.Format("Data Conflict: ARActivity could not be added."));
                }
            }
        }

        public override void Remove(ARActivityKey key)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARActivity();
                r.Data.PrimaryKey = key;

                // Passes true, as on the Update path; a key with no matching record is ignored
                // without error.
                if (r.FetchEQ(0, true))
                {
                    r.Delete();
                }
            }
        }
        public override void Update(ARActivity entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARActivity>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARActivity();
                r.Data.PrimaryKey = entity.PrimaryKey;

                if (r.FetchEQ(0, true))
                {
                    // Optimistic check, for example: the caller read the row at stamp T1 and
                    // another writer saved it at T2. Because T2 differs from T1, the stored
                    // version in r.Data is thrown inside the exception rather than overwritten.
                    if (r.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        r.Data = entity;
                        r.Update();
                        // Re-reads into r.Data, which now holds the caller's entity object; the
                        // result of this fetch is not checked.
                        r.FetchEQ(0, false);
                    }
                    else
                    {
                        // Releases the record locks before throwing.
                        r.UnlockAllRecords();

                        throw new DataConflictWithObjectException(
                            String.Format("Data Conflict:  ARActivity has changed."), r.Data);
                    }
                }
                else
                {
                    // No record matches the key, so the exception carries no stored object.
                    throw new DataConflictWithObjectException(
                        String.Format("Data Conflict:  ARActivity has changed."));
                }
            }
        }

        public override void Initialize(ARActivity entity)
        {
            throw new NotSupportedException();
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        #endregion

        public ARActivityRepository()
        {
        }

        /// <summary>
        /// Opens the session on the connection's folder, using the file number that the connection
        /// resolves for MASTER.ARM.
        /// </summary>
        public ARActivityRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum(@"MASTER.ARM"));
        }

    }
}
