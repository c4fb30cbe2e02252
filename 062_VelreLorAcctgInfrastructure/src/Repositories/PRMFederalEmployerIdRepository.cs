/*
 * Gives access to federal employer id records, record number 7 in MASTER.PRM, keyed by a string.
 * It adds no query methods of its own. It supplies only a data mapper built on first use and the
 * record number. Its connection constructor opens the session with the data folder and the
 * MASTER.PRM file number.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRMFederalEmployerIdRepository : EnhancedRepositoryBase<PRMFederalEmployerId, string>,
        IPRMFederalEmployerIdRepository
    {
        #region Private Fields
        private PRMFederalEmployerIdDataMapper _dataMapper;
        #endregion

        #region Overridden Implementations
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMFederalEmployerIdDataMapper(this.GetFieldDef)); }
        }

        protected override int RecordNum
        {
            get { return 7; }
        }
        #endregion

        #region Constructors
        /// <inheritdoc />
        public PRMFederalEmployerIdRepository()
        { }

        /// <inheritdoc />
        public PRMFederalEmployerIdRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        #endregion
    }
}
