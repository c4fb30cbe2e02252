using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Provide strictly CRUD operations on PRMasterSettingsRepository.
    /// </summary>
    public class PRMasterSettingsRepository : RepositoryBase<PRMasterSettings, short>, IPRMasterSettingsRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PRMasterSettingsRepository";
        private const int RecordNum = 1;
        private PRMasterSettingsDataMapper _dataMapper;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }
        /// <summary>
        /// Gets a Masters Settings by key.
        /// </summary>
        /// <param name="key">The Settings key.</param>
        /// <returns>The requested Setting.</returns>
        public override PRMasterSettings Get(short key)
        {
            if (_fileNum != 0)
            {
                var recEjHeader = new GenericRecord<PRMasterSettings>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRMasterSettings() { PrimaryKey = key } };
                if (recEjHeader.FetchEQ())
                {
                    recEjHeader.Data.RepositoryQualifiedName = QName;
                    return recEjHeader.Data;
                }
            }
            return null;
        }
        /// <summary>
        /// Get Master ACA Coverage Codes.
        /// </summary>
        /// <returns>A list of ACA Coverage Codes</returns>
        public List<string> GetMasterACACoverageCodes()
        {
            return new List<string> { "Value not set", "1A", "1B", "1C", "1D", "1E", "1F", "1G", "1H", "1I", "1J", "1K" };
        }
        /// <summary>
        /// Get the Master Settings for ACA Safe Harbor Codes.
        /// </summary>
        /// <returns>A list of ACA Safe Harbor Codes</returns>
        public List<string> GetMasterACASafeHarborCodes()
        {
            return new List<string> { "Value not set", "2A", "2B", "2C", "2D", "2E", "2F", "2G", "2H", "2I" };
        }
        /// <summary>
        /// Get the Master Settings for ACA Status List.
        /// </summary>
        /// <returns>A list of ACA Statuses</returns>
        public List<string> GetMasterACAStatusList()
        {
            return new List<string> { "Full-time", "Not exempt", "Exempt: employer", "Exempt: relative", "Exempt: seasonal", "Not working" };
        }
        public override string QualifiedName
        {
            get { return QName; }
        }
        /// <summary>
        /// Gets the Data Mapper, instantiating it as required.
        /// </summary>
        private PRMasterSettingsDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMasterSettingsDataMapper()); }
        }
        /// <summary>
        /// Get PRMasterSetting entity.
        /// </summary>
        /// <returns>Returns PRMasterSetting entity.</returns>
        public PRMasterSettings GetSettings()
        {
            if (_fileNum != 0)
            {
                // Reads the single settings record as a header rather than by key.
                var recEjHeader = new GenericHeader<PRMasterSettings>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRMasterSettings() };
                if (recEjHeader.FetchCurrent())
                {
                    var settings = recEjHeader.Data;
                    // Releases the current record once its data is copied, so the settings are not
                    // left held.
                    recEjHeader.ReleaseCurrent();
                    return settings;
                }
                else
                {
                    // With a session open, a failed read is treated as a conflict and thrown,
                    // unlike the null returned when no session is open.
                    throw new DataException("Data Conflict:  Cannot retrieve PR Master Settings.");
                }
            }
            return null;
        }
    }
}
