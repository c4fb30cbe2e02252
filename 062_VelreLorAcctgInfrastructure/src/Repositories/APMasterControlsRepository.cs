/*
 * Supplies HeaderRepositoryBase with record number 2 in MASTER.APM and a lazily built mapper that
 * reads field definitions through GetFieldDef. The three constructors differ only in how the file
 * number and data folder are set.
 */
using System;
using Sage.Data.CRE;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class APMasterControlsRepository : HeaderRepositoryBase<APMasterControls>, IAPMasterControlsRepository
    {
        APMasterControlsDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper { get { return _dataMapper ?? (_dataMapper = new APMasterControlsDataMapper((path) => GetFieldDef(path))); } }
        protected override int RecordNum { get { return 2; } }


        public APMasterControlsRepository() : base() { }
        public APMasterControlsRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.APM"));

        }
        /// <summary>
        /// Uses the injected virtual data folder as it is; a null for either argument throws
        /// ArgumentNullException.
        /// </summary>
        public APMasterControlsRepository (IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException("connect");

            _fileNum = connect.GetFileNum("MASTER.APM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
    }
}
