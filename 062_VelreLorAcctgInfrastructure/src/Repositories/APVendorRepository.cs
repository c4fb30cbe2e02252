/*
 * Reads and writes accounts payable vendor records in the Pervasive file looked up as MASTER.APM,
 * always through record number 9 and one lazily built APVendorDataMapper. Each operation builds a
 * fresh GenericRecord from the stored file number and data folder, puts the search key into its
 * Data, and lets the record fetch, insert, update or delete. Update and Upsert write only when the
 * stored DateTimeStamp still equals the caller's copy. Each method returns null, or does nothing,
 * when the file number is 0.
 */
using System;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class APVendorRepository : RepositoryBase<APVendor, string>, IAPVendorRepository
    {
        /// <summary>
        /// Stamped as RepositoryQualifiedName on every vendor this repository returns or
        /// initializes.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.APVendorRepository";
        private const int RecordNum = 9;

        //States
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The path is wrapped in a DataFolder here, while the two-argument constructor stores
            // an IVirtualDataFolder as given.
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public APVendorRepository() { }

        //Dependency Injection capable constructors.
        public APVendorRepository(IPervasiveConnect connection)
        {
            // Resolves the file number for MASTER.APM through the connection and opens the session
            // on the connection's own folder.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.APM"));
        }

        public APVendorRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException(nameof(connect));
            }

            // The file number still comes from the connection, and only the folder is injected
            // separately.
            _fileNum = connect.GetFileNum("MASTER.APM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        //CRUD methods

        public override APVendor Get(string key)
        {
            // A file number of 0 counts as no open file, so the lookup returns null without
            // touching the data layer.
            if (_fileNum == 0)
            {
                return null;
            }

            GenericRecord<APVendor> record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new APVendor() { PrimaryKey = key }
            };

            // Searches on the PrimaryKey placed in Data above, and on success record.Data holds
            // the stored vendor.
            if (record.FetchEQ())
            {
                record.Data.RepositoryQualifiedName = QName;
                return record.Data;
            }

            return null;
        }

        public APVendor GetVendorFromABContact(string abCompanyGuid)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            GenericRecord<APVendor> record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new APVendor() { ABCompanyID = abCompanyGuid } };

            // Searches on key 30 with ABCompanyID as the value instead of the primary key, and
            // returns one vendor at most.
            if (record.FetchEQ(30))
            {
                record.Data.RepositoryQualifiedName = QName;
                return record.Data;
            }

            return null;
        }

        public override void Add(APVendor entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            GenericRecord<APVendor> record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = entity
            };

            record.Insert();

            // The insert is confirmed by reading the same key back, and a failed read is reported
            // as a DataException.
            if (!record.FetchEQ())
            {
                throw new DataException($"Data Conflict: APVendor could not be added.");
            }
        }

        public override void Remove(string key)
        {
            if (_fileNum == 0)
            {
                return;
            }

            GenericRecord<APVendor> record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new APVendor() { PrimaryKey = key },
            };

            // A missing key is not an error, so nothing is deleted and no exception is raised.
            if (record.FetchEQ(0, true))
            {
                record.Delete();
            }         
        }

        public override void Update(APVendor entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            GenericRecord<APVendor> record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new APVendor() { PrimaryKey = entity.PrimaryKey }
            };

            if (record.FetchEQ(0, true))
            {
                // The write happens only if nobody saved since the caller read: a stored stamp
                // that differs from entity.DateTimeStamp takes the else branch.
                if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.Data = entity;
                    record.Update();
                    // Reads the record back with the second argument false after the write, so
                    // Data reflects what was stored.
                    record.FetchEQ(0, false);
                }
                else
                {
                    // Releases what the fetch above holds before throwing, and hands the exception
                    // the current stored vendor.
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException($"Data Conflict:  APVendor has changed.", record.Data);
                }
            }
            else
            {
                // A vendor missing on update is reported as the same conflict, with null as the
                // object.
                throw new DataConflictWithObjectException($"Data Conflict:  APVendor has changed.", null);
            }
        }

        public void Upsert(APVendor entity)
        {
            if (_fileNum == 0)
            {
                return;
            }

            GenericRecord<APVendor> record = new GenericRecord<APVendor>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new APVendor() { PrimaryKey = entity.PrimaryKey }
            };

            if (record.FetchEQ(0, true))
            {
                // Same timestamp check as Update, so a stale copy is refused here too.
                if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.Data = entity;
                    record.Update();
                    record.FetchEQ(0, false);
                }
                else
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException($"Data Conflict:  APVendor has changed.", record.Data);
                }
            }
            else
            {
                // Only a missing key falls back to Add, which confirms the insert by reading it
                // back.
                Add(entity);
            }
        }

        //Repository properties

        public override void Initialize(APVendor entity)
        {
            // Prepares a new entity for saving by tagging it with this repository and marking it
            // EditedState.Initialize, without reading or writing anything.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Initialize;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        //Private methods

        private APVendorDataMapper _dataMapper;

        /// <summary>
        /// Created on first use and then reused by every record this instance builds.
        /// </summary>
        private APVendorDataMapper DataMapper => _dataMapper ?? (_dataMapper = new APVendorDataMapper());
    }
}
