/*
 * Maps the settings record, record number 9, in SYSTEM.PRS on a header repository base without a
 * key type. Beyond a lazily built data mapper and the record number, it defines nothing. The
 * connection constructor opens the session on SYSTEM.PRS in the connection's data folder.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRSSTPSettingsRepository : HeaderRepositoryBase<PRSSTPSettings>, IPRSSTPSettingsRepository
    {
        #region Private Fields
        private PRSSTPSettingsDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRSSTPSettingsDataMapper(GetFieldDef)); }
        }

        protected override int RecordNum { get { return 9; } }
        #endregion

        /// <inheritdoc />
        public PRSSTPSettingsRepository()
        { }

        /// <inheritdoc />
        public PRSSTPSettingsRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }
    }
}
