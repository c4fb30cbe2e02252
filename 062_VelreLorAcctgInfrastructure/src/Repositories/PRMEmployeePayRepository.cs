using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Employee pay rates stored as record 3 of MASTER.PRM.
    /// </summary>
    public class PRMEmployeePayRepository : EnhancedRepositoryBase<PRMEmployeePay, PRMEmployeePayKey>, IPRMEmployeePayRepository
    {
        #region Private Fields
        private PRMEmployeePayDataMapper _dataMapper;
        #endregion

        #region Overridden Implementations
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMEmployeePayDataMapper(this.GetFieldDef)); }
        }

        protected override int RecordNum
        {
            get { return 3; }
        }
        #endregion

        #region Constructors
        /// <inheritdoc />
        public PRMEmployeePayRepository()
        { }

        /// <inheritdoc />
        public PRMEmployeePayRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        /// <summary>
        /// Constructs a PRMEmployeePayRepository object using IPervasiveConnect
        /// and a specified Pervasive Data Folder | Path
        /// 
        /// This is required for header classes where secondary connections
        /// are opened on the same BTRIEVE FILE. (We got BTRIEVE Data Conflicts because of this.)
        /// 
        /// NOTE: This is how we specify the TABLE Cursor type and is something to keep in mind for use
        /// with different repository types
        /// </summary>
        /// <param name="connect">Type Pervasive Connection </param>
        /// <param name="dataFolder">Connection Points to the desired data path folder. NOTE: This is an Important distinction. This is how we change the cursor to files that we may hare with other tables</param>
        public PRMEmployeePayRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new System.ArgumentNullException("connect");

            // The file number still comes from the connection; only the data folder, and thus the
            // cursor, is supplied separately.
            this._fileNum = connect.GetFileNum("MASTER.PRM", 0);
            // A null folder throws, unlike the single-argument constructor which takes the
            // connection's own folder.
            this._dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
        }

        #endregion
    }
}
