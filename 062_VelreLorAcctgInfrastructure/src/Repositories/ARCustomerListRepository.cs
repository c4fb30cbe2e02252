/*
 * Reads and deletes customer list records in the MASTER.ARM file, the same file the address
 * repository opens, through its own data mapper. Each call builds a GenericRecord over the
 * session's folder and file number. With a file number of 0, lookups return null or an empty list
 * and writes do nothing. GetAllARCustomerList walks the file from the first record to the last
 * into a new list, while Update and Initialize throw NotImplementedException.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// Provides the Repository implementation to Read and Write data from the Pervasive database for the
    /// ARCustomerList entity.
    /// </summary>
    public class ARCustomerListRepository : RepositoryBase<ARCustomerList, string>, IARCustomerListRepository
    {
        /// <summary>
        /// Stamped into RepositoryQualifiedName of every entity this repository returns.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.ARCustomerListRepository";
        private const int RecordNum = 1;

        /// <summary>
        /// Created on the first access to DataMapper and reused by every later operation.
        /// </summary>
        private ARCustomerListDataMapper _dataMapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ARCustomerListRepository"/> class.
        /// </summary>
        public ARCustomerListRepository() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ARCustomerListRepository"/> class.
        /// </summary>
        /// <param name="connection">The configuration with connection details to the Pervasive database.</param>
        public ARCustomerListRepository(IPervasiveConnect connection)
        {
            // The file number comes from the connection's MASTER.ARM entry; OpenSession must run
            // before any other operation reads _fileNum.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ARM", 0));
        }

        /// <inheritdoc />
        public override string QualifiedName => QName;

        /// <summary>
        /// Gets the DataMapper
        /// <para>Only one is needed for one data entity.</para>
        /// </summary>
        public ARCustomerListDataMapper DataMapper => _dataMapper ?? (_dataMapper = new ARCustomerListDataMapper());

        /// <summary>
        /// Opens a session on the given data folder and file number.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Forward, string.Empty, string.Empty);
            _fileNum = fileNum;
        }

        /// <inheritdoc />
        public override ARCustomerList Get(string key)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomerList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomerList { PrimaryKey = key };
                // Returns null both when the key is absent and when no file number is set.
                if (gr.FetchEQ(0))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }

            return null;
        }

        /// <inheritdoc />
        public override void Add(ARCustomerList entity)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomerList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = entity;
                gr.Insert();
                // Confirms the insert by reading it back with the entity's key; a failed read
                // surfaces as a DataException.
                if (!gr.FetchEQ(0))
                {
                    throw new DataException("Data Conflict: ARCustomerList could not be added.");
                }
            }
        }

        /// <inheritdoc />
        public override void Remove(string key)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomerList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomerList { PrimaryKey = key };
                // Absent keys are skipped, so a second Remove of the same key returns without
                // effect.
                if (gr.FetchEQ(0, true))
                {
                    gr.Delete();
                }
            }
        }

        /// <inheritdoc />
        public override void Update(ARCustomerList entity)
        {
            throw new NotImplementedException("Not Implemented");
        }

        public override void Initialize(ARCustomerList entity)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<ARCustomerList> GetAllARCustomerList()
        {

            // Created before the file-number check, so callers get an empty list, never null, when
            // no file is set or the file has no records.
            var resultList = new List<ARCustomerList>();

            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomerList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomerList ();
                // The loop stops as soon as FetchFirst or FetchNext returns false; for a file with
                // three records it adds three entries.
                bool result = gr.FetchFirst(0, false);
                while (result)
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    resultList.Add(gr.Data);
                    // A fresh object for the next fetch keeps each added entry distinct, rather
                    // than reusing the object already placed in the list.
                    gr.Data = new ARCustomerList();
                    result = gr.FetchNext(0, false);
                }
            }
            return resultList;
        }
    } // ARCustomerListRepository
}
