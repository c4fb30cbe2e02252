/*
 * Binds HeaderRepositoryBase to record number 2 of the file looked up as MASTER.CMM. The
 * CMMSettingsDataMapper it hands over is built once, on first use, from GetFieldDef. The
 * one-argument constructor opens the session, and the parameterless one leaves that to a later
 * OpenSession.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CMMSettingsRepository : HeaderRepositoryBase<CMMSettings>, ICMMSettingsRepository
    {
        public CMMSettingsRepository() { }

        public CMMSettingsRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.CMM"));
        }
        private CMMSettingsDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new CMMSettingsDataMapper(GetFieldDef));

        protected override int RecordNum
        {
            get { return 2; }
        }
    }
}
