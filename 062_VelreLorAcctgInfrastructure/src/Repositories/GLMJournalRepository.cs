/*
 * Maps journal entities, keyed by GLMJournalKey, to record 2 of "MASTER.GLM". The enhanced base
 * class performs storage through a mapper created on first use.
 */
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLMJournalRepository : EnhancedRepositoryBase<GLMJournal, GLMJournalKey>, IGLMJournalRepository
    {
        private GLMJournalDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new GLMJournalDataMapper(GetFieldDef));

        /// <summary>
        /// Record number 2 distinguishes journals from the other entity types that share
        /// "MASTER.GLM".
        /// </summary>
        protected override int RecordNum => 2;

        public GLMJournalRepository()
        {
        }

        public GLMJournalRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.GLM"));
        }
    }
}
