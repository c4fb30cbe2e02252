/*
 * Binds EnhancedRepositoryBase to record number 2 of the file looked up as TS.CTL, the same file
 * CtlCustomListRepository reads at record number 4. The CtlInterfacesDataMapper is built once, on
 * first use, from GetFieldDef. The constructors only set the file number and the data folder.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository to read the CTL - Interfaces record from Pervasive.
    /// </summary>
    public class CtlInterfacesRepository : EnhancedRepositoryBase<CtlInterfaces, CtlInterfacesKey>, ICtlInterfacesRepository
    {
        private CtlInterfacesDataMapper _dataMapper;

        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new CtlInterfacesDataMapper(GetFieldDef));

        protected override int RecordNum
        {
            get { return 2; }
        }
        //Dependency Injection capable constructors.
        public CtlInterfacesRepository() { }

        public CtlInterfacesRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("TS.CTL"));
        }

        public CtlInterfacesRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            // The connection is null-checked before use, and the injected folder must not be null
            // either.
            _fileNum = connection.GetFileNum("TS.CTL");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
    }
}
