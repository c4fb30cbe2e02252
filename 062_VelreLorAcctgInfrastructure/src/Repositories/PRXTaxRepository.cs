namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;

    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;

    /// <summary>
    /// Implements the methods for retrieving <see cref="PRXTax"/> entities.
    /// </summary>
    public class PRXTaxRepository : EnhancedRepositoryBase<PRXTax, PRXTaxKey>, IPRXTaxRepository
    {
        #region Fields

        private PRXTaxDataMapper _dataMapper;

        #endregion

        /// <inheritdoc/>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            // Created on first use; it receives GetFieldDef so that mapping shares the base class
            // field-definition lookup.
            get { return _dataMapper ?? (_dataMapper = new PRXTaxDataMapper(this.GetFieldDef)); }
        }

        /// <inheritdoc />
        protected override int RecordNum
        {
            get
            {
                // Tax codes are stored as record 4 of the tax data file, which they share with
                // filing statuses and tax tables.
                return 4;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXTaxRepository"/> class.
        /// </summary>
        public PRXTaxRepository()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXTaxRepository"/> class.
        /// </summary>
        /// <param name="connection">
        /// The connection to use for repository operations.
        /// </param>
        public PRXTaxRepository(IPervasiveConnect connection)
        {
            // A file number of 0 here means the tax data file was not found.
            OpenSession(connection.dataFolder, connection.GetFileNum("TAX.PRX", 0));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PRXTaxRepository"/> class
        /// that reuses the supplied data folder.
        /// </summary>
        /// <param name="connect">The <see cref="IPervasiveConnect"/> to use for obtaining
        /// the file number information.</param>
        /// <param name="dataFolder">The data folder.</param>
        /// <exception cref="System.ArgumentNullException">connect or dataFolder.</exception>
        public PRXTaxRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            // The file number comes from the connection, while the caller's data folder is reused
            // rather than a new one being opened.
            _fileNum = connect.GetFileNum("TAX.PRX", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
    }
}
