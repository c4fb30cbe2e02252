/*
 * Configures the shared enhanced repository for pay group rows in SYSTEM.PRS, keyed by a string.
 * It supplies the record number and a lazily created data mapper, and the base class does the
 * rest. The constructors either open a folder from the connection's path or use a given data
 * folder, and both take the file number from the connection.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRSPayGroupRepository : EnhancedRepositoryBase<PRSPayGroup, string>, IPRSPayGroupRepository
    {

        private PRSPayGroupDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                // Created once and given GetFieldDef as its field lookup callback.
                return _dataMapper ?? (_dataMapper = new PRSPayGroupDataMapper(GetFieldDef));
            }
        }
        protected override int RecordNum { get { return 5; } }

        public PRSPayGroupRepository() { }

        public PRSPayGroupRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS", 0));
        }

        /// <summary>
        /// Rejects a null connection or folder before any state is set.
        /// </summary>
        public PRSPayGroupRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("SYSTEM.PRS", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
    }
}
