/*
 * Stores PJChangeRequestTotal records entirely through EnhancedRepositoryBase, adding only record
 * number 21, a mapper built on first use from GetFieldDef, and constructors. These either open a
 * session on the file the connection reports for "DOCUMENT.PJD" or store a given data folder.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJChangeRequestTotalRepository : EnhancedRepositoryBase<PJChangeRequestTotal, PJChangeRequestTotalKey>, IPJChangeRequestTotalRepository
    {
        private PJChangeRequestTotalDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            // GetFieldDef is handed to the mapper when it is first requested.
            get { return _dataMapper ?? (_dataMapper = new PJChangeRequestTotalDataMapper(GetFieldDef)); }
        }

        protected override Int32 RecordNum
        {
            get { return 21; }
        }

        public PJChangeRequestTotalRepository()
        {}

        public PJChangeRequestTotalRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("DOCUMENT.PJD", 0));
        }

        public PJChangeRequestTotalRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            // The connection is checked before the file number is read, and dataFolder only after
            // that.
            _fileNum = connection.GetFileNum("DOCUMENT.PJD", 0);
            if (dataFolder == null)
                throw new ArgumentNullException("dataFolder");
            // The given folder replaces any session setup, as OpenSession is not called.
            _dataFolder = dataFolder;
        }
    }

    
}
