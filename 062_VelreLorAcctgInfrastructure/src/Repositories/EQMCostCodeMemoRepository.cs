using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// A repository of EQMCostCodeMemo entities.
    /// </summary>
    public class EQMCostCodeMemoRepository : EnhancedRepositoryBase<EQMCostCodeMemo, EQMCostCodeMemoKey>, IEQMCostCodeMemoRepository
    {
        private EQMCostCodeMemoDataMapper _dataMapper;

        #region IEnhancedRepository Reference
        /// <summary>
        /// Enhanced Data Mapper.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new EQMCostCodeMemoDataMapper(GetFieldDef)); }
        }
        protected override int RecordNum
        {
            // Same record number as the sections repository but in MASTER.EQM, so the pair file
            // and record number picks the type.
            get { return 3; }
        }
        #endregion
        #region Constructors
        public EQMCostCodeMemoRepository()
        {
        }
        /// <summary>
        /// Creates a repository object with default (empty) data.
        /// </summary>
        /// <param name="connection">
        /// Information needed to create a session with the database.
        /// </param>
        public EQMCostCodeMemoRepository(IPervasiveConnect connection)
        {
            // A null connection throws NullReferenceException here, unlike the two-argument
            // constructor, which checks it.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.EQM"));
        }
        /// <summary>
        /// Create a repository object using an existing session.
        /// </summary>
        /// <param name="dataFolder">
        /// An open data folder object.
        /// </param>
        public EQMCostCodeMemoRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }
            // The caller's folder is reused as is; only the file number comes from the connection.
            _fileNum = connect.GetFileNum("MASTER.EQM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion //Constructors
    }
}
