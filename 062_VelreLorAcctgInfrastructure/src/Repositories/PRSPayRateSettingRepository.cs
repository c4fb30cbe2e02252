using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;


namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Reads pay rate setting records (record 11) in SYSTEM.PRS. Create, read, update and delete
    /// come from EnhancedRepositoryBase, which is driven by RecordNum and the mapper.
    /// </summary>
    public class PRSPayRateSettingRepository : EnhancedRepositoryBase<PRSPayRateSetting, PRSPayRateSettingKey>, IPRSPayRateSettingRepository
    {
        private DataMappers.PRSPayRateSettingDataMapper _dataMapper;

        /// <summary>
        /// Created lazily. It receives GetFieldDef so it can resolve field definitions through the
        /// base class.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper => _dataMapper ?? (_dataMapper = new DataMappers.PRSPayRateSettingDataMapper(GetFieldDef));

        //  This is the record number that this repository is pulling data from.  Record - Fields in File.  IMPORTANT:  The record number must be the same as the record number in the PRSPayRateSettingFields.csv file
        protected override int RecordNum => 11;

        public PRSPayRateSettingRepository() { }
        public PRSPayRateSettingRepository(IPervasiveConnect connection) { OpenSession(connection.dataFolder, connection.GetFileNum("SYSTEM.PRS")); }
        /// <summary>
        /// Uses the supplied folder as-is, with no call to OpenSession. Both arguments are
        /// required.
        /// </summary>
        public PRSPayRateSettingRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null) throw new ArgumentNullException(nameof(connect));
            _fileNum = connect.GetFileNum("SYSTEM.PRS");
            _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
        }
        
        /// <summary>
        /// Returns every setting whose Pay_ID equals PayID, scanning forward from the first row at
        /// or after it. This assumes Pay_ID leads the index, so matching rows are adjacent.
        /// </summary>
        public IEnumerable<PRSPayRateSetting> GetList(string PayID)
        {
            if (_fileNum == 0) throw new NotImplementedException();     //  No MemoryRepository

            var items = new List<PRSPayRateSetting>();

            var record = new GenericRecord<PRSPayRateSetting>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PRSPayRateSetting(){Pay_ID = PayID} };

            //  Fetch the first record greater than or equal to (GE) the key we passed in
            var fetch = record.FetchGE(0);   //  We are not locking the record.  We are just using it to pull information

            // Pay_ID is compared exactly, so a null PayID, or a row with a null Pay_ID, throws
            // here instead of matching.
            while (fetch && record.Data.Pay_ID.Equals(PayID))   //  While the first part of the key matches
            {
                //  We've found one match, add it to the list
                items.Add(record.Data);

                //  Reset the record, so we aren't adding the same item over and over
                record.Data = new PRSPayRateSetting();

                //  Get the next record
                fetch = record.FetchNext(0);
            }

            //  Return the list
            return items;
        }
    }
}
