/*
 * Reads job description records by job key from the MASTER.JCM file in a data folder, through a
 * GenericRecord that uses a data mapper created on first use. A session must be opened first, by
 * the connection constructor or by OpenSession, and until then Get returns null. Records that are
 * found are stamped with the repository's qualified name.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCJobDescriptionRepository : RepositoryBase<JCJobDescription, string>, IJCJobDescriptionRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCJobDescriptionRepository";
        private DataMappers.JCJobDescriptionDataMapper _dataMapper;

        /// <summary>
        /// default constructor for Codeabuse unit tests.
        /// </summary>
        public JCJobDescriptionRepository()
        {

        }
        /// <summary>
        /// Looks up the file number the connection gives for MASTER.JCM and opens the session on
        /// the connection's data folder.
        /// </summary>
        public JCJobDescriptionRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Builds a probe entity that holds only the job key and lets FetchEQ fill it from the
        /// file. It returns null both when no record matches and when no session is open.
        /// </summary>
        public override JCJobDescription Get(string key)
        {

            if (_fileNum != 0) // ie have we done an OpenSession?
            {
                var var = new GenericRecord<JCJobDescription>(_fileNum, _dataFolder, 1, DataMapper)
                {
                    Data = new JCJobDescription
                    {
                        Job = key
                    }
                };
                if (var.FetchEQ(0))
                {
                    var.Data.RepositoryQualifiedName = _qualifiedName;
                    return var.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing, so an entity passed here is left as it is.
        /// </summary>
        public override void Initialize(JCJobDescription entity)
        {
        }
        public override string QualifiedName { get { return _qualifiedName; } }
        private DataMappers.JCJobDescriptionDataMapper DataMapper { get { return _dataMapper ?? (_dataMapper = new DataMappers.JCJobDescriptionDataMapper()); } }
    }
}
