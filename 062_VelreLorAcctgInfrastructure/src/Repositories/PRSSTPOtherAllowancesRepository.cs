/*
 * Maps the other-allowances record, record number 11, in SYSTEM.PRS on a header repository base
 * that takes no key type. Only the data mapper, built once and reused, and the record number are
 * supplied here. The connection constructor opens the session with the data folder and the
 * SYSTEM.PRS file number.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRSSTPOtherAllowancesRepository : HeaderRepositoryBase<PRSSTPOtherAllowances>, IPRSSTPOtherAllowancesRepository
    {
        #region Private Fields
        private PRSSTPOtherAllowancesDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRSSTPOtherAllowancesDataMapper(GetFieldDef)); }
        }

        protected override int RecordNum { get { return 11; } }
        #endregion

        /// <inheritdoc />
        public PRSSTPOtherAllowancesRepository()
        { }

        /// <inheritdoc />
        public PRSSTPOtherAllowancesRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }
    }
}
