/*
 * Repository for PRSFringe rows in record type 4 of the "SYSTEM.PRS" file, keyed by a plain
 * string. EnhancedRepositoryBase does the data work; this class provides the record number, the
 * data mapper and session setup.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
    using VelreLor.AccountingCore.Interfaces;

    public class PRSFringeRepository : EnhancedRepositoryBase<VelreLor.AccountingCore.Entities.PRSFringe, string>, VelreLor.AccountingCore.Interfaces.IPRSFringeRepository
    {
        private VelreLor.AcctgInfrastructure.DataMappers.PRSFringeDataMapper _dataMapper;

        protected override Sage.Data.CRE.IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                // Created on first access with GetFieldDef as a delegate, and reused afterwards.
                return this._dataMapper ?? (this._dataMapper = new VelreLor.AcctgInfrastructure.DataMappers.PRSFringeDataMapper(GetFieldDef));
            }
        }

        protected override int RecordNum => 4;

        public PRSFringeRepository() : base()
        {
        }

        public PRSFringeRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }

        public PRSFringeRepository(IPervasiveConnect connect, Sage.Data.CRE.Transactional.IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new System.ArgumentNullException("connect");
            }
            // Takes an existing data folder instead of opening one; a null value for either
            // argument throws ArgumentNullException.
            _fileNum = connect.GetFileNum("SYSTEM.PRS", 0);
            _dataFolder = (dataFolder ?? throw new System.ArgumentNullException("dataFolder"));
        }
    }
}
