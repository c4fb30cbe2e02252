/*
 * Reads, inserts, deletes and updates JCMJobForExistenceCheck records stored as record type 1 of
 * the file the connection numbers as "MASTER.JCM". Every operation builds a GenericRecord from the
 * current file number, data folder, record type and a lazily created data mapper. The session
 * comes either from OpenSession, which builds a DataFolder from a path, or from the two-argument
 * constructor, which takes a ready folder. While the file number is 0, each data operation does
 * nothing and Get returns null. Exists is layered on Get, and Update uses the stored DateTimeStamp
 * as an optimistic check against concurrent changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMJobForExistenceCheckRepository : RepositoryBase<JCMJobForExistenceCheck, JCMJobForExistenceCheckKey>, IJCMJobForExistenceCheckRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMJobForExistenceCheckRepository";
        /// <summary>
        /// Record type number passed to every GenericRecord this class builds; the cost-code
        /// repository reads record type 3 of the same MASTER.JCM file.
        /// </summary>
        private const int RecordNum = 1;
        private JCMJobForExistenceCheckDataMapper _dataMapper;

        /// <summary>
        /// Returns true only when a record with this job key is found. Because the lookup goes
        /// through Get, a repository whose file number is 0 always reports false.
        /// </summary>
        public bool Exists(string job)
        {
            return GetByJob(job) != null;
        }

        private JCMJobForExistenceCheck GetByJob(string job)
        {
            // The probe key carries nothing but the job value.
            return Get(new JCMJobForExistenceCheckKey{ Job = job });
        }

        #region Constructors
        public JCMJobForExistenceCheckRepository()
        {
        }

        /// <summary>
        /// Resolves the number of MASTER.JCM and opens a DataFolder from the connection's folder
        /// path.
        /// </summary>
        public JCMJobForExistenceCheckRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        /// <summary>
        /// Takes the supplied folder as is instead of building one. connect is checked first, so a
        /// null connect throws before dataFolder is looked at.
        /// </summary>
        public JCMJobForExistenceCheckRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");

            _fileNum = connect.GetFileNum("MASTER.JCM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion
        #region Methods
        /// <summary>
        /// Overwrites any earlier folder and file number. A fileNum of 0 is not rejected; it leaves
        /// every data operation inert.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Normal, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// Seeds an entity holding only the key and reads the exact match on key 0. On a match, the
        /// loaded data is stamped with QName. A miss or a file number of 0 gives null.
        /// </summary>
        public override JCMJobForExistenceCheck Get(JCMJobForExistenceCheckKey key)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCMJobForExistenceCheck>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = new JCMJobForExistenceCheck
                                  {
                                      PrimaryKey = key
                                  }
                              };

                if (transaction.FetchEQ(0))
                {
                    transaction.Data.RepositoryQualifiedName = QName;
                    return transaction.Data;
                }
            }

            return null;
        }

        public override void Add(JCMJobForExistenceCheck entity)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCMJobForExistenceCheck>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = entity
                              };

                transaction.Insert();
                
                // Reads the record back by key 0 after the insert and throws DataException if it
                // cannot be found.
                if (!transaction.FetchEQ(0))
                    throw new DataException(string.Format("Data Conflict: JCMJobForExistenceCheck could not be added."));
            }
        }

        public override void Remove(JCMJobForExistenceCheckKey key)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCMJobForExistenceCheck>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = new JCMJobForExistenceCheck
                                  {
                                      PrimaryKey = key
                                  }
                              };
                // The second argument requests a locked read, and deletion happens only on a
                // match. A key with no record is ignored without error.
                if (transaction.FetchEQ(0, true))
                    transaction.Delete();
            }
        }

        /// <summary>
        /// Performs an optimistic update. It reads and locks the stored record and compares its
        /// DateTimeStamp with the one the caller holds. If they are equal, it writes the caller's
        /// entity and re-reads it. If they differ, it unlocks and throws with the stored data. If
        /// the record is gone, it throws with null.
        /// </summary>
        public override void Update(JCMJobForExistenceCheck entity)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCMJobForExistenceCheck>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = new JCMJobForExistenceCheck
                                  {
                                      PrimaryKey = entity.PrimaryKey
                                  }
                              };
                if (transaction.FetchEQ(0, true))
                {
                    if (transaction.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        transaction.Data = entity;

                        transaction.Update();

                        transaction.FetchEQ(0);
                    }
                    else
                    {
                        // Releases the lock taken by the locked read before throwing, so the
                        // record is not left locked.
                        transaction.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMJobForExistenceCheck has changed."), transaction.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMJobForExistenceCheck has changed."), null);
            }
        }
        #endregion
        #region Properties
        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }

        private JCMJobForExistenceCheckDataMapper DataMapper
        {
            get
            {
                // Created on the first access and reused for every later GenericRecord.
                return _dataMapper ?? (_dataMapper = new JCMJobForExistenceCheckDataMapper());
            }
        }
        #endregion

        /// <summary>
        /// Maps the property name to the file's field name through the data mapper, then looks up
        /// the field number and its definition in the record dictionary. Any exception, like a file
        /// number of 0, leaves the result at 0, so callers cannot tell "unknown" from a real
        /// length.
        /// </summary>
        public ushort GetFieldLength<JCMJobForExistenceCheck>( string propertyName )
        {
            ushort len = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var transaction = new GenericRecord<JCMJobForExistenceCheck>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string pervasiveFieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = transaction.Dictionary.GetFieldNum(pervasiveFieldName);
                    var fieldDef = transaction.Dictionary.GetFieldDef(fieldNum);
                    len = (ushort)fieldDef.FieldLength;
                }
                catch (Exception)
                {
                }
            }
            return len;
        }


        /// <summary>
        /// Marks the entity as new and tags it with this repository's name without touching the
        /// data file.
        /// </summary>
        public override void Initialize(JCMJobForExistenceCheck entity)
        {
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.IsNew;
        }
    }
}
