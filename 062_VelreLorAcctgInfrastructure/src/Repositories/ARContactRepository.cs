/*
 * Reads and writes ARContact records, keyed by a plain string, through GenericRecord objects on
 * record number 1 of the file given to OpenSession. The single-record methods look up the key on
 * index 0. Update compares DateTimeStamp before writing and throws DataConflictWithObjectException
 * when the stored row differs or is gone. GetAllARContacts scans every entry from the first on
 * index 0 to the end. Initialize is not supported, and with a file number of 0 every method leaves
 * storage untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class ARContactRepository
        : RepositoryBase<ARContact, string>, IARContactRepository
    {
        #region Private Members and Properties

        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARContactRepository";
        const int _recordNum = 1;
        private ARContactDataMapper _dataMapper;


        /// <summary>
        /// Lazily created on first use and shared by all GenericRecord objects built here.
        /// </summary>
        private ARContactDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARContactDataMapper();
                }
                return _dataMapper;
            }
        }

        #endregion

        #region IRepositoryBase

        /// <summary>
        /// Stores the folder and file number; the data methods test this file number before doing
        /// any work.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            this._dataFolder =
                new DataFolder(dataFolder,
                               CursorMode.ForwardOnly,
                               String.Empty,
                               String.Empty);

            this._fileNum = fileNum;
        }

        public override ARContact Get(string key)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARContact();
                r.Data.PrimaryKey = key;

                // The string key placed in PrimaryKey is matched exactly on index 0; when nothing
                // matches, Get returns null.
                if (r.FetchEQ(0, false))
                {
                    r.Data.RepositoryQualifiedName = _qualifiedName;

                    return r.Data;
                }
            }
           
            return null;
            
        }
        
        public override void Add(ARContact entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper)
                        {Data = entity};
                r.Insert();

                // Confirms the insert by fetching the new key back, and raises a DataException if
                // it is absent.
                if (!r.FetchEQ(0, false))
                {
                    throw new DataException(
                        String.Format("Data Conflict: ARContact could not be added."));
                }
            }
        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARContact();
                r.Data.PrimaryKey = key;

                // When the fetch fails, the contact is left alone and no error is raised.
                if (r.FetchEQ(0, true))
                {
                    r.Delete();
                }
            }
        }
        public override void Update(ARContact entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARContact();
                r.Data.PrimaryKey = entity.PrimaryKey;

                if (r.FetchEQ(0, true))
                {
                    // Stamp comparison guards against lost updates. For example, if the caller
                    // holds stamp T1 but storage has T2, the else branch throws with the stored
                    // contact attached.
                    if (r.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        r.Data = entity;
                        r.Update();
                        // Refreshes r.Data, now the caller's entity, from storage; the return
                        // value is ignored.
                        r.FetchEQ(0, false);
                    }
                    else
                    {
                        // Unlocks before throwing, so the conflicting row is not left locked.
                        r.UnlockAllRecords();

                        throw new DataConflictWithObjectException(
                            String.Format("Data Conflict:  ARContact has changed."), r.Data);
                    }
                }
                else
                {
                    // The contact was not found, so the exception carries no stored copy.
                    throw new DataConflictWithObjectException(
                        String.Format("Data Conflict:  ARContact has changed."));
                }
            }
        }

        public override void Initialize(ARContact entity)
        {
            // New contacts cannot be prepared through Initialize here.
            throw new NotSupportedException();
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        #endregion
        public IEnumerable<ARContact> GetAllARContacts()
        {
            var list = new List<ARContact>();
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARContact>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARContact();
                // Starts at the first entry of index 0. With an empty file, found is false and an
                // empty list is returned.
                bool found = r.FetchFirst(0, false);
                while (found)
                {
                    r.Data.RepositoryQualifiedName = _qualifiedName;
                    list.Add(r.Data);

                    // A new object receives the next record, so each list entry stays a distinct
                    // instance.
                    r.Data = new ARContact();
                    found = r.FetchNext(0, false);
                }
            }

            return list;
        }

        public ARContactRepository()
        {
            
        }

        public ARContactRepository(IPervasiveConnect connection)
        {
            // Opens on the connection's folder, using the file number resolved for MASTER.ARM.
            this.OpenSession(connection.dataFolder, connection.GetFileNum(@"MASTER.ARM"));
        }

    }
}
