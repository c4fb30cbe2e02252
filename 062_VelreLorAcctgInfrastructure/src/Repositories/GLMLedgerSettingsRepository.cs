/*
 * Exposes ledger settings from record 4 of "MASTER.GLM" through HeaderRepositoryBase. That base
 * class has no key type, and the mapper is built on first use.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLMLedgerSettingsRepository : HeaderRepositoryBase<GLMLedgerSettings>, IGLMLedgerSettingsRepository
    {
        private GLMLedgerSettingsDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLMLedgerSettingsDataMapper(GetFieldDef));

        /// <summary>
        /// Record 4 keeps these settings apart from the accounts, journals and controls that share
        /// the same file.
        /// </summary>
        protected override int RecordNum => 4;
        
        public GLMLedgerSettingsRepository()
        {
        }

        public GLMLedgerSettingsRepository(IPervasiveConnect connection) 
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.GLM"));
        }
    }
}
