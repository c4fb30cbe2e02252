using System;
using System.Linq;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Union class records (record 9) in SYSTEM.PRS. All data access is inherited from
    /// EnhancedRepositoryBase.
    /// </summary>
    public class PRSUnionClassRepository : EnhancedRepositoryBase<PRSUnionClass, PRSUnionClassKey>, IPRSUnionClassRepository
    {
        private DataMappers.PRSUnionClassDataMapper _dataMapper;

        /// <summary>
        /// Created lazily and bound to GetFieldDef, so field definitions are resolved through the
        /// base class.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new DataMappers.PRSUnionClassDataMapper(GetFieldDef));

        //  This is the record number that this repository is pulling data from.  Record - Fields in File.  IMPORTANT:  The record number must be the same as the record number in the PRSUnionClassFields.csv file
        protected override int RecordNum => 9;

        public PRSUnionClassRepository() { }

        public PRSUnionClassRepository(IPervasiveConnect connection) { OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS")); }
        /// <summary>
        /// Both arguments are required. The supplied folder is kept instead of opening a new one.
        /// </summary>
        public PRSUnionClassRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException(nameof(connect));
            _fileNum = connect.GetFileNum("SYSTEM.PRS");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
    }
}
