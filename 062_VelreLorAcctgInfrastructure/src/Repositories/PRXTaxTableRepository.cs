namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;

    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// Implements the methods for retrieving <see cref="PRXTaxTable"/> entities.
    /// </summary>
    public class PRXTaxTableRepository : EnhancedRepositoryBase<PRXTaxTable, PRXTaxTableKey>, IPRXTaxTableRepository
    {
        #region Fields

        private PRXTaxTableDataMapper _dataMapper;

        #endregion

        /// <inheritdoc/>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRXTaxTableDataMapper(this.GetFieldDef)); }
        }

        /// <inheritdoc />
        protected override int RecordNum
        {
            get
            {
                // Tax tables are stored as record 6 of the tax data file, which they share with
                // filing statuses and tax codes.
                return 6;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXTaxTableRepository"/> class.
        /// </summary>
        public PRXTaxTableRepository()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXTaxTableRepository"/> class.
        /// </summary>
        /// <param name="connection">
        /// The connection to use for repository operations.
        /// </param>
        public PRXTaxTableRepository(IPervasiveConnect connection)
        {
            // Opens its own session on the shared tax data file, with the same file name as the
            // other two repositories.
            OpenSession(connection.dataFolder, connection.GetFileNum("TAX.PRX", 0));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXTaxTableRepository"/> class
        /// that reuses the supplied data folder.
        /// </summary>
        /// <param name="connect">The <see cref="IPervasiveConnect"/> to use for obtaining
        /// the file number information.</param>
        /// <param name="dataFolder">The data folder.</param>
        /// <exception cref="System.ArgumentNullException">connect or dataFolder.</exception>
        public PRXTaxTableRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            // The connection is checked before the data folder is, so a call with both null
            // reports the connection.
            _fileNum = connect.GetFileNum("TAX.PRX", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
    }
}
