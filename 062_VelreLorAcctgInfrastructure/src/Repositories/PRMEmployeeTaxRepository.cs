using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Employee tax records stored as record 4 of MASTER.PRM.
    /// </summary>
    public class PRMEmployeeTaxRepository: EnhancedRepositoryBase<PRMEmployeeTax, PRMEmployeeTaxKey>,
        IPRMEmployeeTaxRepository
    {
        #region Private Fields
        private PRMEmployeeTaxDataMapper _dataMapper;
        #endregion

        #region Overridden Implementations
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMEmployeeTaxDataMapper(this.GetFieldDef)); }
        }

        protected override int RecordNum
        {
            get { return 4; }
        }
        #endregion

        #region Constructors
        /// <inheritdoc />
        public PRMEmployeeTaxRepository()
        { }

        /// <inheritdoc />
        public PRMEmployeeTaxRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        /// <summary>
        /// Constructs a PRMEmployeeTaxRepository object using IPervasiveConnect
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
        public PRMEmployeeTaxRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new System.ArgumentNullException("connect");

            // File number is taken from the connection, while the folder passed in selects a
            // separate cursor.
            this._fileNum = connect.GetFileNum("MASTER.PRM", 0);
            this._dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
        }
        #endregion
        #region IPRMEmployeeTax Implementation

        /// <summary>
        /// Returns the tax rows for one employee, or an empty list if there are none or no file is
        /// open.
        /// </summary>
        public IEnumerable<PRMEmployeeTax> GetEmployeeTaxes(String employee)
        {
            var taxes = new List<PRMEmployeeTax>();

            if (_fileNum != 0)
            {
                var record = new GenericRecord<PRMEmployeeTax>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PRMEmployeeTax {Employee = employee}
                };

                // Positions at the first key at or after this employee, relying on taxes being
                // keyed by employee first.
                bool fetched = record.FetchGE();
                while (fetched)
                {
                    // The first row for a different employee ends the read, since all of this
                    // employee's rows come before it.
                    if (record.Data.Employee != employee) break;

                    taxes.Add(record.Data);
                    // A fresh object per row keeps added entries from being overwritten by
                    // FetchNext.
                    record.Data = new PRMEmployeeTax();
                    fetched = record.FetchNext();
                }
            }

            return taxes;
        }
        #endregion
    }
}
