using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.Accounting;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Class JCStandardCategoryRepository.
    /// </summary>
    public class JCStandardCategoryRepository : RepositoryBase<JCStandardCategory,string>, IJCStandardCategoryRepository
    {
        /// <summary>
        /// Record type for standard categories within MASTER.JCM; standard cost codes use type 16
        /// in the same file.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCStandardCategoryRepository";
        private const int RecordNum = 17;
        private JCStandardCategoryDataMapper _dataMapper;
        public JCStandardCategoryRepository()
        {
        }

        public JCStandardCategoryRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", Sage.Accounting.Database.DATABASE_LOCATION.DATABASE_ENTVAR));
        }

        /// <summary>
        /// Constructor - connect parameter is used to find fileNum &amp; dataFolder is used for the dataFolder.
        /// </summary>
        /// <param name="connect"></param>
        /// <param name="dataFolder"></param>
        public JCStandardCategoryRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException(nameof(connect));
            // A file number of zero leaves the repository closed, and every method below then does
            // nothing or returns empty.
            _fileNum = connect.GetFileNum("MASTER.JCM", Sage.Accounting.Database.DATABASE_LOCATION.DATABASE_ENTVAR);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Multiple cursor mode lets several GenericRecord instances work on the same data
            // folder at once.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Multiple);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Function that allows client code to retrieve a business object instance from a repository. 
        /// Takes key as Input parameter, returns instance of business object.
        /// </summary>
        /// <param name="key">primaryKey of the JCStandardCategory Entity</param>
        /// <returns>returns an instance of the JCStandardCategory Entity</returns>
        public override JCStandardCategory Get(string key)
        {
            if (_fileNum != 0) // ensure repository is open.
            {
                var r = new GenericRecord<JCStandardCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCategory { PrimaryKey = key } };
                // Key 0 is searched without a lock; this returns null both when no record matches
                // and when the repository is closed.
                if (r.FetchEQ(0, false))
                {
                    r.Data.RepositoryQualifiedName = QName;
                    return r.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns every standard category in key-0 order, or an empty list when the repository is
        /// closed.
        /// </summary>
        public IEnumerable<JCStandardCategory> GetAllStandardCategory()
        {
            IList<JCStandardCategory> resultCollection = new List<JCStandardCategory>();
            if (_fileNum != 0)
            {
                var jccs = new GenericRecord<JCStandardCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCategory() };
                var haveData = jccs.FetchFirst(0, false);
                while (haveData)
                {
                    jccs.Data.RepositoryQualifiedName = QName;
                    resultCollection.Add(jccs.Data);
                    jccs.Data = new JCStandardCategory();                                  // new JCStandardCategory Entity
                    haveData = jccs.FetchNext(0, false);                                       // get next Record.
                }
            }
            return resultCollection;
        }

        /// <summary>
        /// Function that Adds a unit of work (business object) to the Repository.
        /// Takes an instance of the JCStandardCategory Entity
        /// </summary>
        /// <param name="entity">Instance of JCStandardCategory Entity class.</param>
        public override void Add(JCStandardCategory entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JCStandardCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
                r.Insert();
                // The record is read back after the insert, so an insert that left no row shows up
                // here as a DataException.
                if (!r.FetchEQ(0, false))
                    throw new DataException("Data Conflict: JCStandardCategory could not be added.");
            }
        }

        /// <summary>
        /// Function that deletes a JCStandardCategory business object.
        /// Takes the primary key of the JCStandardCategory Entity
        /// </summary>
        /// <param name="key">primaryKey of the JCStandardCategory Entity</param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<JCStandardCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCategory { PrimaryKey = key } };
                // Removing a key that does not exist is a silent no-op.
                if (r.FetchEQ(0, true))  // make sure record exists
                {
                    r.Delete();
                }
            }
        }
        /// <summary>
        /// Sends changes from the UOW to the underlying data.
        /// Takes an instance of the JCStandardCategory Entity, will lock JCStandardCategory record, will throw on conflict with current db version.
        /// </summary>
        /// <param name="entity">Instance of JCStandardCategory Entity class.</param>
        public override void Update(JCStandardCategory entity)
        {
            if (_fileNum != 0)
            {
                // Only the key is loaded, so the timestamp compared below comes from the stored
                // record.
                var r = new GenericRecord<JCStandardCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCStandardCategory { PrimaryKey = entity.PrimaryKey } };
                if (r.FetchEQ(0, true))
                {
                    // Optimistic concurrency: the write goes ahead only if the stored timestamp
                    // still equals the one the caller read.
                    if (r.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        r.Data = entity;
                        r.Update();
                        // A plain read on the same key releases the lock taken by the fetch above.
                        r.FetchEQ(0, false); // unlocks record.
                    }
                    else // record has changed - unlock record, throw
                    {
                        // The lock must be released before throwing, or the record stays locked
                        // for other users.
                        r.UnlockAllRecords();
                        throw new DataConflictWithObjectException("Data Conflict:  JCStandardCategory has changed.", r.Data);  // throw Database Conflict.
                    }
                }
                else throw new DataConflictWithObjectException("Data Conflict:  JCStandardCategory has changed.");        // this will force the UOW to call add on the repository
            }
        }
        /// <summary>
        /// This QualifiedName is used to determine which Entity/Repository should handle the XML Fragment in the Create-Change-Delete.
        /// </summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Lazy data mapper initialization
        /// </summary>
        private JCStandardCategoryDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCStandardCategoryDataMapper()); }
        }
    }
}
