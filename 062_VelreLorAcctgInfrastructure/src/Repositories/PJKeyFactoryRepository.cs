#region using

using System;
using System.Data;
using System.Threading;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Debug = System.Diagnostics.Debug;

#endregion

// summary:	PJ key factory repository.

// ReSharper disable once CheckNamespace
namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for the PJ index counters, stored as record 5 in the master.PJM file.
    /// IncrementIndex is the serialized path for taking the next index.
    /// </summary>
    public class PJKeyFactoryRepository : RepositoryBase<PJKeyFactory, PJKeyFactoryKey>, IPJKeyFactoryRepository
    {
        /// <summary>
        /// A single named semaphore is shared by all instances, so concurrent IncrementIndex calls
        /// within its reach run one at a time.
        /// </summary>
        private static readonly Semaphore sem = SemaphoreHelper.TryCreateSemaphore("PJKeyFactory Update");
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJKeyFactoryRepository";
        private const int RecordNum = 5;
        private PJKeyFactoryDataMapper _dataMapper;

        /// <summary>	Opens a session. </summary>
        /// <param name="dataFolder">	The data folder. </param>
        /// <param name="fileNum">   	The file number. </param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>	Get a Key.</summary>
        /// <param name="key">	Primary Key object of type TKey. </param>
        /// <returns>	The found entity or null. </returns>
        public override PJKeyFactory Get(PJKeyFactoryKey key)
        {
            if (_fileNum != 0)
            {
                // Retrieve the PJKeyFactory
                var record = new GenericRecord<PJKeyFactory>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJKeyFactory { PrimaryKey = key }
                };

                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        /// <summary>	Add the entity. </summary>
        /// <exception cref="DataException">	Thrown when we get some sort of data access error. </exception>
        /// <param name="entity">	The entity. </param>
        public override void Add(PJKeyFactory entity)
        {
            if (_fileNum != 0)
            {
                // Add acts as an upsert. An existing key is routed to Update, which needs a
                // matching DateTimeStamp or it throws a conflict.
                if (Get(entity.PrimaryKey) != null)
                {
                    Update(entity);
                    return;
                }

                var record = new GenericRecord<PJKeyFactory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();

                // The insert is confirmed by reading the record back, and a failed read-back is
                // reported as a conflict.
                if (!record.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: PJKeyFactory could not be added."));
                }
            }
        }

        /// <summary>	Removes the record described by key. </summary>
        /// <param name="key">	Primary Key object of type TKey. </param>
        public override void Remove(PJKeyFactoryKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJKeyFactory>(_fileNum, _dataFolder, RecordNum, DataMapper)
                        {Data = new PJKeyFactory {PrimaryKey = key}};

                // The record is locked before the delete. A missing key does nothing.
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        /// <summary>	Updates an entity. </summary>
        /// <exception cref="DataConflictWithObjectException">
        ///     Thrown when a we get
        ///     an underlying data conflict.
        /// </exception>
        /// <param name="entity">	The entity. </param>
        public override void Update(PJKeyFactory entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJKeyFactory>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJKeyFactory { PrimaryKey = entity.PrimaryKey }
                };

                // Lock the record to make sure someone else doesn't update it before we do
                if (record.FetchEQ(0, true))
                {
                    // Verify the DateTimeStamp...if not equal, someone else already updated this record.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        // The record is re-read after Update, but the caller's entity object is
                        // left as it was.
                        record.FetchEQ(0);
                    }
                    else
                    {
                        // Someone else updated this record...notify the client.
                        record.UnlockAllRecords();
                        // The exception carries the stored record so the caller can retry from
                        // current values.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJKeyFactory has changed."), record.Data);
                    }
                }
                else
                {
                    // We should have gotten a lock on the record.  Something is wrong...notify client.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJKeyFactory has changed."), null);
                }
            }
        }

        /// <summary>	Initializes the PJKeyFactory</summary>
        /// <param name="entity">	 PJKeyFactory </param>
        public override void Initialize(PJKeyFactory entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        public override string QualifiedName => QName;

        private PJKeyFactoryDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJKeyFactoryDataMapper());

        #region ctor

        public PJKeyFactoryRepository()
        {
        }

        public PJKeyFactoryRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM", 0));
        }

        public PJKeyFactoryRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            _fileNum = connect.GetFileNum("master.PJM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        #endregion ctor

        /// <summary>
        /// Returns the counter after incrementing it, creating the record first if it does not
        /// exist. For example, if LastIndex is stored as 7, the caller receives 8 and 8 is
        /// persisted.
        /// </summary>
        public PJKeyFactory IncrementIndex(PJKeyFactoryKey key)
        {
            try
            {
                // Acquire happens inside try, so the finally block releases the semaphore even if
                // WaitOne itself throws. In that case Release runs without a matching acquire.
                sem.WaitOne();
                var entity = Get(key);
                if (entity == null)
                {
                    Add(new PJKeyFactory { PrimaryKey = key });
                    // The record is re-read after Add so the entity carries the stored
                    // DateTimeStamp, which Update requires to match.
                    entity = Get(key);
                    if (entity == null)
                    {
                        throw new Exception("Failed to get PJ key; Cannot increment last index");
                    }
                }

                entity.LastIndex++;
                Update(entity);
                return entity;
            }
            catch (Exception)
            {
                throw new InvalidOperationException(ValidationMessages.FailedToCreateIndex);
            }
            finally
            {
                sem.Release();
            }
        }
    }
}
