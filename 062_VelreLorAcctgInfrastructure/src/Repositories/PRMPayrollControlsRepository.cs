using System;
using System.Data;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AcctgInfrastructure.Repositories;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Increments and returns the Last_Batch value from PRM_PAYROLL_CONTROLS
    /// USAGE Example:
    ///
    /// using (IPervasiveConnect pc = connection.Connect())
    /// {
    ///     PRMPayrollControlsRepository repository = new PRMPayrollControlsRepository(pc);
    ///     var nextBatch = repository.GetBatchAndIncrement();
    ///     Debug.WriteLine("NEXT BATCH: " + nextBatch);
    /// }
    /// 
    /// </summary>
    public class PRMPayrollControlsRepository : HeaderRepositoryBase<PRMPayrollControls>, IPRMPayrollControlsRepository
    {
        #region Private Fields
        private PRMPayrollControlsDataMapper _dataMapper;
        #endregion

        #region Overridden Implementations
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PRMPayrollControlsDataMapper(this.GetFieldDef)); }
        }

        protected override int RecordNum
        {
            get { return 1; }
        }
        #endregion

        #region Constructors
        /// <inheritdoc />
        public PRMPayrollControlsRepository()
        { }

        /// <inheritdoc />
        public PRMPayrollControlsRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PRM", 0));
        }

        /// <summary>
        /// Constructs a PRMPayrollControlsRepository object using IPervasiveConnect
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
        public PRMPayrollControlsRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new System.ArgumentNullException("connect");

            this._fileNum = connect.GetFileNum("MASTER.PRM", 0);
            this._dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
        }

        #endregion
        #region IPRMPayrollControlsRepository Implementations
        /// <summary>
        /// Returns the new batch number as a string, or an empty string if the stored value is not
        /// an integer.
        /// </summary>
        public string GetBatchAndIncrement()
        {
            // Without an open file there is no batch counter to advance.
            if(this._fileNum == 0)
                throw new NotImplementedException();

            string currentValue = string.Empty;
            var record = new GenericHeader<PRMPayrollControls>(_fileNum, _dataFolder, RecordNum, this.DataMapper)
            {
                Data = new PRMPayrollControls()
            };


            // Locks the header so two callers cannot read the same value and hand out the same
            // batch number.
            bool found = record.FetchCurrent(doLock: true);
            if (found)
            {

                int iCurValue;
                // A non-numeric Last_Batch is left untouched and the lock is not released here;
                // the caller gets an empty string.
                if (int.TryParse(record.Data.Last_Batch, out iCurValue))
                {
                    iCurValue++;
                    // e.g. a stored "41" becomes 42 and "42" is both saved and returned.
                    currentValue = iCurValue.ToString(CultureInfo.CurrentCulture);
                    record.Data.Last_Batch = "" + iCurValue.ToString(CultureInfo.CurrentCulture);
                    // Must update before releasing the lock so the next caller sees the
                    // incremented value.
                    record.Update();
                    record.ReleaseCurrent();
                }
            }
            else
            {
                // A missing or locked header is reported as a data conflict rather than returning
                // an empty value.
                throw new DataException(string.Format("Data Conflict: PRM Payroll Controls could not be retrieved."));
            }
            return currentValue;
        }
        #endregion
    }
}
