/*
 * Stores and retrieves PJJobJCLId records in the master.PJM file using record type 1 and a lazily
 * built data mapper. Each read and write first checks that a constructor or OpenSession has set a
 * non-zero file number, and otherwise returns null or does nothing. Get, Remove and Update look
 * records up by primary key, while GetByJobNumber matches on the Job value instead. Update applies
 * optimistic concurrency by comparing DateTimeStamp values under a lock. GetFieldLength and
 * GetHumanReadableDescription expose field metadata and display names for entity properties.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJJobJCLIdRepository : RepositoryBase<PJJobJCLId, PJJobJCLIdKey>, IPJJobJCLIdRepository
    {
        #region Fields

        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJJobJCLIdRepository";

        /// <summary>
        /// Record type passed to every GenericRecord this repository creates, including the one
        /// used for field-length lookups.
        /// </summary>
        private const int RecordNum = 1;

        private DataMappers.PJJobJCLIdDataMapper _dataMapper;

        #endregion
        /// <summary>
        /// Pervasive repository get by pj job number
        /// </summary>
        public PJJobJCLId GetByJobNumber(string jcJobNumber)
        {
            // The entity is seeded with only the Job value, and FetchEQ is called with 1 and false
            // rather than with the defaults Get uses.
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJJobJCLId>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobJCLId
                    {
                        Job = jcJobNumber
                    }
                };
                if (rec.FetchEQ(1, false))
                {
                    rec.Data.RepositoryQualifiedName = QName;
                    return rec.Data;
                }

            }
            return null;
        }

        /// <summary>
        /// Maps raw field names to display text for GetHumanReadableDescription; a name not listed
        /// here yields null there.
        /// </summary>
        public readonly System.Collections.Generic.Dictionary<string, string> PropertyDescriptionMappingDictionary = new System.Collections.Generic.Dictionary<string, string>()
                                                                                                                    {
                                                                                                                      {"Job_Index", "Job Index"},
                                                                                                                      {"Job", "Job"},
                                                                                                                      {"Master_Job_Contact_List", "Master Job Contact List"},
                                                                                                                    };

        #region Constructors
        public PJJobJCLIdRepository()
        { }

        public PJJobJCLIdRepository(IPervasiveConnect connection)
            : this()
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM", 0));
        }


        public PJJobJCLIdRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException(nameof(connect));

            _fileNum = connect.GetFileNum("master.PJM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        #endregion

        #region Session Methods

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.OpenOnRead);
            _fileNum = fileNum;
        }

        #endregion

        #region CRUD (Create, Read, Update, Delete) Methods

        public override PJJobJCLId Get(PJJobJCLIdKey key)
        {
            if (_fileNum != 0)
            {
                var pjJobJCLIdRec = new GenericRecord<PJJobJCLId>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobJCLId
                    {
                        PrimaryKey = key
                    }
                };
                // Null covers both an unset file number and a key with no matching record.
                if (pjJobJCLIdRec.FetchEQ())
                {
                    pjJobJCLIdRec.Data.RepositoryQualifiedName = QName;
                    return pjJobJCLIdRec.Data;
                }
            }
            return null;
        }
        /// <summary>
        /// Adds a new PJJobJCLId
        /// </summary>
        /// <param name="entity">PJJobJCLId</param>
        public override void Add(PJJobJCLId entity)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJJobJCLId>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                // The insert is followed by a re-read on the same key, and a DataException is
                // thrown if the new record cannot be found. With a zero file number nothing is
                // inserted and no error is raised.
                rec.Insert();

                if (!rec.FetchEQ())
                {
                    throw new DataException($"Data Conflict: PJJobJCLId could not be added.");
                }

            }
        }

        public override void Remove(PJJobJCLIdKey key)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJJobJCLId>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobJCLId
                    {
                        PrimaryKey = key
                    }
                };
                // The record is locked when found and then deleted; a key with no match is ignored
                // without an exception.
                if (rec.FetchEQ(doLock: true))
                {
                    rec.Delete();

                }
            }
        }

        public override void Update(PJJobJCLId entity)
        {
            if (_fileNum != 0)
            {
                var rec = new GenericRecord<PJJobJCLId>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJJobJCLId
                    {
                        PrimaryKey = entity.PrimaryKey
                    }
                };
                // The stored record is read under lock so its DateTimeStamp can be compared with
                // the one the caller loaded. Any difference means the record was saved by someone
                // else in between.
                if (rec.FetchEQ(doLock: true))
                {
                    //have to check for data conflict
                    bool hasDataConflict = !rec.Data.DateTimeStamp.Equals(entity.DateTimeStamp);
                    if (!hasDataConflict)
                    {
                        rec.Data = entity;
                        rec.Update();

                        //Retrieve the updated record to get new timestamp value
                        rec.FetchEQ(doLock: false);
                    }
                    else //Data Conflict occurs
                    {
                        // On a mismatch the lock taken by FetchEQ is released before throwing. The
                        // exception carries the stored record so the caller can see the newer
                        // values.
                        rec.UnlockAllRecords();
                        throw new DataConflictWithObjectException($"Data Conflict:  PJJobJCLId has changed.", rec.Data);
                    }
                }
                else //Data Conflict occurs
                {
                    // A key that no longer has a record is reported as the same kind of conflict,
                    // but without a current object.
                    throw new DataConflictWithObjectException($"Data Conflict:  PJJobJCLId has changed.");
                }

            }
        }

        #endregion
        #region GetFieldLength
        public ushort GetFieldLength<PJJobJCLId>(string propertyName)
        {
            // Holds the FieldLength of the mapped field's definition. It stays 0 when the file
            // number is unset or when any step (mapping, field number or field definition lookup)
            // throws, because every exception is swallowed.
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var genericRec = new GenericRecord<PJJobJCLId>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);

                    int fieldNum = genericRec.Dictionary.GetFieldNum(fieldName);
                    fieldLength = (ushort)genericRec.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (System.Exception)
                {
                }
            }
            return fieldLength;
        }
        #endregion

        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));

            var keyValue = PropertyDescriptionMappingDictionary;

            string description;
            // TryGetValue leaves description null for an unknown key, so unknown properties return
            // null instead of throwing.
            keyValue.TryGetValue(propertyName, out description);

            return description;
        }

        #region Base Class: RepositoryBase<T, TK> Overrides
        /// <summary>
        /// Prepares a new entity for tracking by stamping this repository's qualified name and
        /// marking its edited state as holding initial values.
        /// </summary>
        public override void Initialize(PJJobJCLId entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.InitialValuesIndicator;
        }

        public override string QualifiedName { get { return QName; } }
        #endregion

        private DataMappers.PJJobJCLIdDataMapper DataMapper => _dataMapper ?? (_dataMapper = new DataMappers.PJJobJCLIdDataMapper());

    }
}
