using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// This class gets data for CNContractDescription
    /// </summary>
    public class CNContractDescriptionRepository : RepositoryBase<CNContractDescription, string>, ICNContractDescriptionRepository
    {
        /// <summary>
        /// Stamped onto each entity returned by Get.
        /// </summary>
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.CNContractDescriptionRepository";
        private CNContractDescriptionDataMapper _dataMapper = null;

        /// <summary>
        /// The internal method that sets the datafolder references and establishes the session
        /// </summary>
        /// <param name="dataFolder">String defining directory</param>
        /// <param name="fileNum">Resolves the file to its associated TableDef file</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The session is opened in read-write-update mode, although this repository only
            // reads.
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadWriteUpdate);
            _fileNum = fileNum;
        }

        /// <summary>
        /// A default, general purpose C'tor.
        /// </summary>
        public CNContractDescriptionRepository() { }
        /// <summary>
        /// A C'tor that initializes the session.
        /// </summary>
        /// <param name="connection"></param>
        public CNContractDescriptionRepository(IPervasiveConnect connection)
        {
            // The file number is looked up by file name; if it resolves to zero, Get returns null.
            OpenSession(connection.dataFolder, connection.GetFileNum("ACTIVE.CNC"));
        }

        /// <summary>
        /// Irrespective of the fields used for retrieving the key, this method will cause the retrieval using the key passed into it.
        /// </summary>
        /// <param name="key">A valid key for the Record class to retrieve data from the database</param>
        /// <returns>A valid CNContractDescription</returns>
        public override CNContractDescription Get(string key)
        {
            if (_fileNum == 0)
                return null;

            // Record number 1 is used here, and the key is placed in Contract rather than in a
            // PrimaryKey.
            GenericRecord<CNContractDescription> dataRecord = new GenericRecord<CNContractDescription>(_fileNum, _dataFolder, 1, DataMapper)
            {
                Data = new CNContractDescription { Contract = key}
            };

            // On a miss the method returns null instead of throwing.
            if (dataRecord.FetchEQ())
            {
                dataRecord.Data.RepositoryQualifiedName = _qualifiedName;
                return dataRecord.Data;
            }

            return null;
        }

        /// <summary>
        /// Sets the fields initially
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Initialize(CNContractDescription entity)
        {
        }

        /// <summary>
        /// Read only, no editing...
        /// </summary>
        public override string QualifiedName => _qualifiedName;

        private CNContractDescriptionDataMapper DataMapper => _dataMapper ?? (_dataMapper = new CNContractDescriptionDataMapper());
    }
}
