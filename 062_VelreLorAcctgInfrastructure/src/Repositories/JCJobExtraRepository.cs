/*
 * Reads, adds, removes and updates job extra records keyed by JCJobExtraKey in the MASTER.JCM
 * file. Each call wraps the key or entity in a new GenericRecord, and all of them share one data
 * mapper built on first use. OpenSession or one of the connection constructors must run first;
 * without a session every method returns null or does nothing. Update compares the entity's
 * DateTimeStamp with the stored record as an optimistic concurrency check, and Add reads the
 * record back to confirm the insert.
 */
using System;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCJobExtraRepository : RepositoryBase<JCJobExtra, JCJobExtraKey>, IJCJobExtraRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCJobExtraRepository";
        private DataMappers.JCJobExtraDataMapper _dataMapper;
        private const int RecordNum = 2;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override JCJobExtra Get(JCJobExtraKey key)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                // Only the key is set on the probe. On a match the stored record is returned,
                // stamped with QName so the entity carries its repository's name.
                var var = new GenericRecord<JCJobExtra>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCJobExtra { PrimaryKey = key } };
                if (var.FetchEQ(0))
                {
                    var.Data.RepositoryQualifiedName = QName;
                    return var.Data;
                }
            }
            return null;
        }


        public override void Add(JCJobExtra entity)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                // The caller's entity itself is inserted and then looked up by its key. If it
                // cannot be read back, a DataException is thrown.
                var var = new GenericRecord<JCJobExtra>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                var.Insert();
                if (!var.FetchEQ(0)) { throw new DataException(string.Format("Data Conflict: JCJobExtra could not be added.")); }
            }
        }

        public override void Remove(JCJobExtraKey key)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                var var = new GenericRecord<JCJobExtra>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCJobExtra { PrimaryKey = key } };
                // A key with no matching record is ignored and raises no error.
                if (var.FetchEQ(0, true))
                {
                    var.Delete();
                }
            }
        }

        public override void Update(JCJobExtra entity)
        {
            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                var var = new GenericRecord<JCJobExtra>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCJobExtra { PrimaryKey = entity.PrimaryKey } };
                // Three cases follow. If the stored stamp equals the caller's, the caller's entity
                // overwrites the record and is fetched again. If the stamp differs, the record was
                // saved by someone else after the caller read it, so UnlockAllRecords runs and the
                // stored copy is passed in the exception. If no stored record exists, the
                // exception carries null.
                if (var.FetchEQ(0, true))
                {
                    if (var.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        var.Data = entity;
                        var.Update();
                        var.FetchEQ(0);
                    }
                    else
                    {
                        var.UnlockAllRecords();
                        throw new DataConflictWithObjectException("Data Conflict:  JCJobExtra has changed.", var.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException("Data Conflict:  JCJobExtra has changed.", null);
                }
            }
        }

        public override void Initialize(JCJobExtra entity)
        {
            // Initialize is not supported here and always throws.
            throw new NotImplementedException();
        }
        public override string QualifiedName { get { return QName; } }

        private DataMappers.JCJobExtraDataMapper DataMapper { get { return _dataMapper ?? (_dataMapper = new DataMappers.JCJobExtraDataMapper()); } }

        #region Additional Constructors
        /// <summary>
        /// default constructor for Codeabuse unit tests.
        /// </summary>
        public JCJobExtraRepository()
        {
        }

        public JCJobExtraRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }
        /// <summary>
        /// Takes a ready data folder instead of a path. Both arguments are required, and connect is
        /// checked first. The file number comes from MASTER.JCM, as in the other constructor.
        /// </summary>
        public JCJobExtraRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }
            _fileNum = connect.GetFileNum("MASTER.JCM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion
    }
}
