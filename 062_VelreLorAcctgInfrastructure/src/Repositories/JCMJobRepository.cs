/*
 * Repository for JCMJob records stored as record type 1 of MASTER.JCM. Reading and writing are
 * inherited from EnhancedRepositoryBase; this class only supplies the file number, the data
 * folder, the record type and an enhanced data mapper.
 */
using System;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMJobRepository : EnhancedRepositoryBase<JCMJob, JCMJobKey>, IJCMJobRepository
    {
        private JCMJobDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                // Built once on the first access and handed the base GetFieldDef, so the mapper
                // can look up field definitions through this repository.
                return _dataMapper ?? (_dataMapper = new JCMJobDataMapper(GetFieldDef));
            }
        }


        #region Constructors
        public JCMJobRepository()
        {
        }

        public JCMJobRepository(IPervasiveConnect connection)
        {
            // Resolves MASTER.JCM through the connection and opens its data folder path.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        public JCMJobRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");

            _fileNum = connect.GetFileNum("MASTER.JCM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion

        protected override int RecordNum => 1;
    }
}
