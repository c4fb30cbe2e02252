using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Data;
using VelreLor.Accounting;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Class JCTGeneralSettingsRepository.
    /// </summary>
    public class JCTGeneralSettingsRepository : RepositoryBase<JCTGeneralSettings, short>, IJCTGeneralSettingsRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCTGeneralSettingsRepository";
        private JCTGeneralSettingsDataMapper _dataMapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="JCTGeneralSettingsRepository"/> class.
        /// </summary>
        public JCTGeneralSettingsRepository()
        {
        }

        public JCTGeneralSettingsRepository(IPervasiveConnect connection)
        {
            // Unlike the other repositories, this one opens NEW.JCT instead of MASTER.JCM.
            OpenSession(connection.dataFolder, connection.GetFileNum("NEW.JCT", Sage.Accounting.Database.DATABASE_LOCATION.DATABASE_ENTVAR));
        }

        /// <summary>
        /// Constructor - connect parameter is used to find fileNum &amp; dataFolder is used for the dataFolder.
        /// </summary>
        /// <param name="connect"></param>
        /// <param name="dataFolder"></param>
        public JCTGeneralSettingsRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException(nameof(connect));
            _fileNum = connect.GetFileNum("NEW.JCT", Sage.Accounting.Database.DATABASE_LOCATION.DATABASE_ENTVAR);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Multiple);
            _fileNum = fileNum;
        }

        /// <summary>
        /// This QualifiedName is used to determine which Entity/Repository should handle the XML Fragment in the Create-Change-Delete.
        /// </summary>
        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        /// Lazy data mapper initialization
        /// </summary>
        private JCTGeneralSettingsDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCTGeneralSettingsDataMapper()); }
        }

        /// <summary>
        /// Returns 0 when the repository is closed, and throws when it is open but the header
        /// cannot be read.
        /// </summary>
        public uint GetLastRun()
        {
            uint lastRun = 0;
            if (_fileNum != 0) // ensure repository is open.
            {
                // Header record 1 holds the single run counter.
                var jctg = new GenericHeader<JCTGeneralSettings>(_fileNum, _dataFolder, 1, DataMapper) { Data = new JCTGeneralSettings() };
                // The header is fetched with a lock here, which is released once the value
                // has been read.
                if (jctg.FetchCurrent(true))
                {
                    lastRun = jctg.Data.LastRun;
                    jctg.ReleaseCurrent();
                }
                else throw new DataException("Data Conflict:  Cannot retrieve last run.");
            }
            return lastRun;
        }

        /// <summary>
        /// The counter runs from 1 to 999999999 and wraps. For example, 999999999 becomes 0 and
        /// then the increment makes it 1. Returns 0 only when the repository is closed.
        /// </summary>
        public uint IncrementAndReturnLastRun()
        {
            uint lastRun = 0;
            if (_fileNum != 0) // ensure repository is open.
            {
                var jctg = new GenericHeader<JCTGeneralSettings>(_fileNum, _dataFolder, 1, DataMapper) { Data = new JCTGeneralSettings() };
                // The header is locked for the whole read, increment and write, so two callers
                // cannot receive the same run number.
                if (jctg.FetchCurrent(true))
                {
                    // since the field is unsigned, the max value is 4,294,967,295
                    // if the value exceeds our limit, we are resetting back to 1
                    if (jctg.Data.LastRun >=999999999)
                        jctg.Data.LastRun = 0;
                    
                    jctg.Data.LastRun++;
                    lastRun = jctg.Data.LastRun;
                    jctg.Update();
                    // Releases the header lock only after the new value has been written.
                    jctg.ReleaseCurrent();
                }
                else throw new DataException("Data Conflict:  Cannot retrieve last run.");
            }
            return lastRun;
        }
    }
}
