/*
 * Binds HeaderRepositoryBase to record number 1 of the file looked up as REGISTER.CMT. The
 * CMTGeneralDataMapper it hands over is built once, on first use, from GetFieldDef. The
 * one-argument constructor opens the session, and the parameterless one leaves that to a later
 * OpenSession.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CMTGeneralRepository : HeaderRepositoryBase<CMTGeneral>, ICMTGeneralRepository
    {
        public CMTGeneralRepository() { }

        public CMTGeneralRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("REGISTER.CMT"));
        }
        private CMTGeneralDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new CMTGeneralDataMapper(GetFieldDef));

        protected override int RecordNum
        {
            get { return 1; }
        }
    }
}
