/*
 * Supplies what the base repository needs to handle union records: the SYSTEM.PRS file number, the
 * data folder, a data mapper built on first use and record number 7.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRSUnionRepository : EnhancedRepositoryBase<PRSUnion, PRSUnionKey>, IPRSUnionRepository
    {
        public PRSUnionRepository()
        {
        }
        /// <summary>
        /// Looks up the SYSTEM.PRS file number and passes it and the folder path to OpenSession.
        /// </summary>
        public PRSUnionRepository(IPervasiveConnect connection) 
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS"));
        }

        /// <summary>
        /// Sets the fields directly from a supplied virtual folder instead of a path; a null for
        /// either argument throws.
        /// </summary>
        public PRSUnionRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }
            _fileNum = connect.GetFileNum("SYSTEM.PRS");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        private PRSUnionDataMapper _dataMapper;

        /// <summary>
        /// Created on first access and kept in _dataMapper; the mapper is given GetFieldDef so it
        /// can look up field definitions.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                return _dataMapper ?? (_dataMapper = new PRSUnionDataMapper(GetFieldDef));
            }
        }

        protected override int RecordNum
        {
            get { return 7; }
        }
    }
}
