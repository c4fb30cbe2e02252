/*
 * Stores PRXStateTaxGroup records as record type 2 in TAX.PRX, the same file the local tax groups
 * use, and inherits all reads and writes from EnhancedRepositoryBase. One constructor opens its
 * own session from the connection. The other reuses a supplied data folder, resolves only the file
 * number, and throws on null arguments.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRXStateTaxGroupRepository : EnhancedRepositoryBase<PRXStateTaxGroup, PRXStateTaxGroupKey>, IPRXStateTaxGroupRepository
    {
        private PRXStateTaxGroupDataMapper _dataMapper;

        /// <summary>
        /// The mapper is created once on first access, with GetFieldDef handed to it for
        /// field-definition lookups.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper =>
            _dataMapper ?? (_dataMapper = new PRXStateTaxGroupDataMapper(GetFieldDef));

        protected override int RecordNum => 2;

        public PRXStateTaxGroupRepository()
        {

        }

        public PRXStateTaxGroupRepository(IPervasiveConnect connection)
            : base()
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("TAX.PRX", 0));
        }

        public PRXStateTaxGroupRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException(nameof(connect));

            _fileNum = connect.GetFileNum("TAX.PRX",0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
    }
}
