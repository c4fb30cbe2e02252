/*
 * Exposes the fiscal controls entity from record 1 of "MASTER.GLM" through HeaderRepositoryBase.
 * That base class takes no key type, and the mapper is created on first use.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLMFiscalControlsRepository : HeaderRepositoryBase<GLMFiscalControls>, IGLMFiscalControlsRepository
    {
        private GLMFiscalControlsDataMapper _dataMapper;

        /// <summary>
        /// The mapper is given GetFieldDef so it can ask the data file for field definitions.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLMFiscalControlsDataMapper(GetFieldDef));

        protected override int RecordNum => 1;

        public GLMFiscalControlsRepository()
        {
        }

        public GLMFiscalControlsRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.GLM"));
        }
    }
}
