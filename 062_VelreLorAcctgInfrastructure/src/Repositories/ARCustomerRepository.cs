/*
 * Reads and writes customer records keyed by ARCustomerKey. For each call it builds a
 * GenericRecord over the session's data folder and file number, using one data mapper that is
 * created on first use. No constructor here opens a session, so OpenSession must be called before
 * use. While the file number is 0, Get returns null and Add, Remove and Update do nothing. Update
 * refuses to write when the stored DateTimeStamp differs from the caller's copy.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;
    using System.Data;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// Provides the Repository implementation to Read and Write data from the Pervasive database for the
    /// ARCustomer entity.
    /// </summary>
    public class ARCustomerRepository : RepositoryBase<ARCustomer, ARCustomerKey>, IARCustomerRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.ARCustomerRepository";
        /// <summary>
        /// Record number given to every GenericRecord built in this class.
        /// </summary>
        private const int RecordNum = 1;

        private ARCustomerDataMapper _dataMapper;

        /// <summary>
        /// Opens a session on the given data folder and file number.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Every later operation reads this folder and file number; calling this again points
            // the repository at a different file.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Forward, string.Empty, string.Empty);
            _fileNum = fileNum;
        }

        public override ARCustomer Get(ARCustomerKey key)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomer>(_fileNum, _dataFolder, RecordNum, DataMapper);
                // A probe with only the key set; a miss yields null.
                gr.Data = new ARCustomer { PrimaryKey = key };
                if (gr.FetchEQ(0))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }

            return null;
        }

        /// <inheritdoc />
        public override void Add(ARCustomer entity)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomer>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                gr.Insert();
                // Reads the record back by key after inserting and throws a DataException if the
                // new record cannot be found.
                if (!gr.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: ARCustomer could not be added."));
                }
            }
        }

        /// <inheritdoc />
        public override void Remove(ARCustomerKey key)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomer>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomer { PrimaryKey = key };
                // A key with no record is skipped without error.
                if (gr.FetchEQ(0, true))
                {
                    gr.Delete();
                }
            }
        }

        /// <inheritdoc />
        public override void Update(ARCustomer entity)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomer>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomer { PrimaryKey = entity.PrimaryKey };
                // Reads the stored copy with true as the second argument, which matches the
                // UnlockAllRecords call on the conflict path.
                if (gr.FetchEQ(0, true))
                {
                    // check the dateTimeStamp to confirm that the data has not changed since reading
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();

                        //// populate the time stamp with the system generated value
                        gr.FetchEQ(0);
                    }
                    else
                    {
                        // Releases the record before throwing. The exception carries the stored
                        // version, whose stamp differs from the one the caller read.
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARCustomer has changed."), gr.Data);
                    }
                }
                else
                {
                    // No record matches the key, so this is reported as the same conflict with no
                    // stored object to return.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARCustomer has changed."), null);
                }
            }
        }

        /// <summary>
        /// Marks the entity as new and tags it with this repository's name. Unlike the address
        /// repository, it sets no field defaults, and it writes nothing.
        /// </summary>
        public override void Initialize(ARCustomer entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = AccountingCore.Interfaces.EditedState.New;
        }

        public override string QualifiedName => QName;

        /// <summary>
        /// Gets the DataMapper
        /// <para>Only one is needed for one data entity.</para>
        /// </summary>
        private ARCustomerDataMapper DataMapper => _dataMapper ?? (_dataMapper = new ARCustomerDataMapper());
    }
}
