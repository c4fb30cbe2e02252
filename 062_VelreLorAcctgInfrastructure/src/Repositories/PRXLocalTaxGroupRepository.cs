/*
 * Stores PRXLocalTaxGroup records as record type 3 in TAX.PRX, inheriting all reads and writes
 * from EnhancedRepositoryBase. The single-argument constructor opens its own session from the
 * connection's data folder. The two-argument constructor reuses a caller-supplied data folder,
 * resolves only the file number, and rejects null arguments.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRXLocalTaxGroupRepository : EnhancedRepositoryBase<PRXLocalTaxGroup, PRXLocalTaxGroupKey>, IPRXLocalTaxGroupRepository
    {
        private PRXLocalTaxGroupDataMapper _dataMapper;

        /// <summary>
        /// The mapper is built on first use and then reused, with GetFieldDef passed in for
        /// field-definition lookups.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper =>
            _dataMapper ?? (_dataMapper = new PRXLocalTaxGroupDataMapper(GetFieldDef));

        protected override int RecordNum => 3;

        public PRXLocalTaxGroupRepository()
        {

        }

        public PRXLocalTaxGroupRepository(IPervasiveConnect connection)
            : base()
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("TAX.PRX", 0));
        }

        public PRXLocalTaxGroupRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException(nameof(connect));

            _fileNum = connect.GetFileNum("TAX.PRX",0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
    }
}
