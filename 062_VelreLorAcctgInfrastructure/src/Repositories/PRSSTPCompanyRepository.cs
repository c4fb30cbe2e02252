/*
 * Maps company records, record number 27, in the SYSTEM.PRS file, keyed by PRSSTPCompanyKey. It
 * adds no query methods of its own. It provides a data mapper created on first use, and its
 * connection constructor opens SYSTEM.PRS, not MASTER.PRM.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRSSTPCompanyRepository : EnhancedRepositoryBase<PRSSTPCompany, PRSSTPCompanyKey>, IPRSSTPCompanyRepository
    {
        #region Private Fields
        private PRSSTPCompanyDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRSSTPCompanyDataMapper(GetFieldDef)); }
        }

        protected override int RecordNum { get { return 27; } }
        #endregion

        /// <inheritdoc />
        public PRSSTPCompanyRepository()
        { }

        /// <inheritdoc />
        public PRSSTPCompanyRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }
    }
}
