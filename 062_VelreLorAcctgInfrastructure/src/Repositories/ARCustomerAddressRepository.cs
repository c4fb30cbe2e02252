/*
 * Reads and writes customer address records in the MASTER.ARM file of a Pervasive data folder.
 * Each operation builds a GenericRecord over the session's folder and file number, using one
 * shared data mapper that is created on first use. The connection-based constructor resolves the
 * file number and calls OpenSession; while the file number is 0, lookups return null and writes do
 * nothing. Lookups go by primary key or by ABCompanyID, and every returned entity is stamped with
 * this repository's qualified name. Update uses DateTimeStamp to refuse stale writes, and
 * Initialize fills a new entity with defaults read from custom lists.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;
    using System.Data;
    using System.Linq;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using VelreLor.Accounting;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// Provides the Repository implementation to Read and Write data from the Pervasive database for the
    /// ARCustomerAddress entity.
    /// </summary>
    public class ARCustomerAddressRepository : RepositoryBase<ARCustomerAddress, string>, IARCustomerAddressRepository
    {
        /// <summary>
        /// Written into RepositoryQualifiedName of each entity this repository returns or
        /// initializes, and also returned by QualifiedName.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.ARCustomerAddressRepository";
        /// <summary>
        /// Record number passed to every GenericRecord built in this class.
        /// </summary>
        private const int RecordNum = 1;

        /// <summary>
        /// Backing field for DataMapper; it stays null until the first operation needs a mapper.
        /// </summary>
        private ARCustomerAddressDataMapper _dataMapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ARCustomerAddressRepository"/> class.
        /// </summary>
        public ARCustomerAddressRepository() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ARCustomerAddressRepository"/> class.
        /// </summary>
        /// <param name="connection">The configuration with connection details to the Pervasive database.</param>
        public ARCustomerAddressRepository(IPervasiveConnect connection)
        {
            // Resolves MASTER.ARM to its file number through the connection and opens the session
            // on it; that file number decides whether any operation below touches data.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.ARM", 0));
        }

        /// <summary>
        /// Opens a session on the given data folder and file number.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Replaces any earlier folder, so a second call moves every later operation to the new
            // folder and file.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Forward, string.Empty, string.Empty);
            _fileNum = fileNum;
        }

        /// <inheritdoc />
        public override ARCustomerAddress Get(string key)
        {
            if (0 != _fileNum)
            {
                // A probe entity that carries only the key; when FetchEQ(0) finds no match it
                // returns false, which leads to the null result.
                var gr = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomerAddress { PrimaryKey = key };
                if (gr.FetchEQ(0))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }

            return null;
        }

        /// <summary>
        /// Get ARCustomerAddress ab company.
        /// </summary>
        /// <param name="abCompanyGuid">The abCompanyId to be queried.</param>
        /// <returns>AR Customer Address</returns>
        public ARCustomerAddress GetCustomerFromABContact(string abCompanyGuid)
        {
            if (_fileNum != 0)
            {
                // Only ABCompanyID is set on the probe, and the fetch passes 11 rather than the 0
                // used by the primary-key lookups.
                var gr = new GenericRecord<ARCustomerAddress>(_fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new ARCustomerAddress { ABCompanyID = abCompanyGuid }
                };
                if (gr.FetchEQ(11))
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }
            return null;
        }

        /// <inheritdoc />
        public override void Add(ARCustomerAddress entity)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                gr.Insert();
                // Reads the record back by the entity's key right after inserting, so an insert
                // that cannot be found surfaces as a DataException.
                if (!gr.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: ARCustomerAddress could not be added."));
                }
            }
        }

        /// <inheritdoc />
        public override void Remove(string key)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomerAddress { PrimaryKey = key };
                // A key with no record is not an error; Remove returns without deleting anything.
                if (gr.FetchEQ(0, true))
                {
                    gr.Delete();
                }
            }
        }

        /// <inheritdoc />
        public override void Update(ARCustomerAddress entity)
        {
            if (0 != _fileNum)
            {
                var gr = new GenericRecord<ARCustomerAddress>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new ARCustomerAddress { PrimaryKey = entity.PrimaryKey };
                // The second argument true pairs with the UnlockAllRecords call on the conflict
                // path below.
                if (gr.FetchEQ(0, true))
                {
                    // check the dateTimeStamp to confirm that the data has not changed since reading
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        // Example: the caller read the record with stamp T1 and nobody has saved
                        // since, so the stored stamp is still T1 and the caller's entity is
                        // written over it.
                        gr.Data = entity;
                        gr.Update();

                        //// populate the time stamp with the system generated value
                        gr.FetchEQ(0);
                    }
                    else
                    {
                        // Releases the record fetched above before throwing. The exception carries
                        // the stored record, for example one stamped T2 against the caller's T1.
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARCustomerAddress has changed."), gr.Data);
                    }
                }
                else
                {
                    // The key no longer matches any record, so this is reported as the same
                    // conflict with no stored object attached.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  ARCustomerAddress has changed."), null);
                }
            }
        }

        /// <summary>
        /// Sets defaults on a new entity without writing to the file, so Add is still needed to
        /// store it.
        /// </summary>
        public override void Initialize(ARCustomerAddress entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = AccountingCore.Interfaces.EditedState.New;
            // Local clock time at the moment of initialization.
            entity.DateEstablished = DateTime.Now;

            string customListValue;
            // Each GetCustomList call overwrites customListValue, so each group of assignments
            // must stay right after the call whose value it uses.
            RepTermCodeWrapper.GetCustomList(377, out customListValue);
            entity.BillingFreq = customListValue;

            RepTermCodeWrapper.GetCustomList(345, out customListValue);
            entity.CustomerType = customListValue;

            // The one value read from list 369 becomes the default for all seven exempt status
            // fields.
            RepTermCodeWrapper.GetCustomList(369, out customListValue);
            entity.TotalBilledExemptStats = customListValue;
            entity.LaborExemptStatus = customListValue;
            entity.MaterialExemptStatus = customListValue;
            entity.SubcontractExemptStatus = customListValue;
            entity.EquipmentExemptStatus = customListValue;
            entity.OverheadExemptStatus = customListValue;
            entity.OtherExemptStatus = customListValue;

            RepTermCodeWrapper.GetCustomList(380, out customListValue);
            entity.CreditRating = customListValue;
            RepTermCodeWrapper.GetCustomList(344, out customListValue);
            entity.Trade = customListValue;
            entity.SendStatement = true;
        }

        public override string QualifiedName => QName;

        /// <summary>
        /// Gets the DataMapper
        /// <para>Only one is needed for one data entity.</para>
        /// </summary>
        private ARCustomerAddressDataMapper DataMapper => _dataMapper ?? (_dataMapper = new ARCustomerAddressDataMapper());
    } // ARCustomerAddressRepository
}
