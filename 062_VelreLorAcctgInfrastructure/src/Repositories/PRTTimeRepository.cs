/*
 * Reads PRTTime payroll time records as record type 1 of whichever data file a subclass names,
 * inheriting the standard reads and writes from EnhancedRepositoryBase. The constructor asks the
 * connection for the file number and opens a session on it. GetEmployeeTimes then walks the whole
 * file in key order and keeps the records for one employee whose period end date falls in the
 * given year.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRTTimeRepository : EnhancedRepositoryBase<PRTTime, PRTTimeKey>, IPRTTimeRepository
    {
        private PRTTimeDataMapper _dataMapper;

        /// <summary>
        /// The mapper is built on first use and then reused, with GetFieldDef passed in as the
        /// field-definition lookup.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper =>
            _dataMapper ?? (_dataMapper = new PRTTimeDataMapper(GetFieldDef));

        protected override int RecordNum => 1;

        public PRTTimeRepository()
        {

        }

        public PRTTimeRepository(IPervasiveConnect connection, string dataFileName, int fileCode=0)
            : base()
        {
            OpenSession(connection.dataFolder, connection.GetFileNum(dataFileName, fileCode));
        }

        public IEnumerable<PRTTime> GetEmployeeTimes(string employee, int year)
        {
            var retVal = new List<PRTTime>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PRTTime>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new PRTTime()};

                var fetched = record.FetchFirst(0, false);
                while (fetched)
                {
                    if (record.Data.Employee == employee)
                    {
                        // Records with no period end date are skipped rather than dereferenced.
                        if (record.Data.Period_End_Date != null)
                        {
                            if (record.Data.Period_End_Date.Value.Year == year)
                            {
                                retVal.Add(record.Data);
                                // A fresh PRTTime is assigned after each kept record so the next
                                // fetch does not write into the object already added to the list.
                                record.Data = new PRTTime();
                            }
                        }
                    }
                    fetched = record.FetchNext(0, false);
                }
            }
            return retVal;
        }

    }
}
