/*
 * Collects daily-distribution records for one employee whose pay type appears in a caller string
 * and whose dates fall in a chosen year. GetEmployeeDailyDistributions starts at the employee's
 * key and scans forward. Each candidate is tested by DatesMatchSelectedYear, which checks all
 * fourteen date fields through IsDateWithinRange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PRTDailyDistRepository : EnhancedRepositoryBase<PRTDailyDist, PRTDailyDistKey>, IPRTDailyDistRepository
    {
        private PRTDailyDistDataMapper _dataMapper;
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get
            {
                // Built once on first access with the base class's field-definition lookup.
                return _dataMapper ?? (_dataMapper = new PRTDailyDistDataMapper(GetFieldDef));
            }
        }
        protected override int RecordNum => 9;

        public PRTDailyDistRepository()
        {

        }
        public IEnumerable<PRTDailyDist> GetEmployeeDailyDistributions(int selectedYear, string employeeId, string payTypeString)
        {
            var dailyDists = new List<PRTDailyDist>();

            // selectedYear must be positive, which also keeps the DateTime constructors in
            // IsDateWithinRange valid. Otherwise, or when no file is open, an empty list is
            // returned.
            if (_fileNum != 0 && selectedYear > 0)
            {
                var key = new PRTDailyDist() {Employee = employeeId};

                var record = new GenericRecord<PRTDailyDist>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = key };

                var found = record.FetchGE(0);
                while (found)
                {
                    // A record for another employee moves the cursor to the last record instead of
                    // leaving the loop, and the FetchNext below then runs from there.
                    if (record.Data.Employee != employeeId)
                    {
                        found = record.FetchLast(0);
                    }
                    else if (DatesMatchSelectedYear(record.Data, selectedYear) && payTypeString != null && payTypeString.IndexOf(record.Data.Pay_Type.ToString()) > -1)
                    {
                        dailyDists.Add(record.Data);
                        // Only kept records get a fresh object, so the entry already in the list
                        // is not overwritten by the next fetch.
                        record.Data = new PRTDailyDist()
                        {
                            Employee = employeeId
                        }; //as the data is a reference, we want to break this and allow memory to be cleaned up.
                    }

                    found = record.FetchNext(0);

                }
            }

            return dailyDists;
        }

        /// <summary>
        /// Returns true when at least one of Date_1 through Date_14 lies in the year. A record
        /// whose dates are all null, or all outside the year, returns false.
        /// </summary>
        private bool DatesMatchSelectedYear(PRTDailyDist dailyDist, int year)
        {
            var matchSelectedYear = false;
            var results = new bool[14]; //going to put each dates answer in here so we can debug properly.

            results[0] = IsDateWithinRange(dailyDist.Date_1, year);
            results[1] = IsDateWithinRange(dailyDist.Date_2, year);
            results[2] = IsDateWithinRange(dailyDist.Date_3, year);
            results[3] = IsDateWithinRange(dailyDist.Date_4, year);
            results[4] = IsDateWithinRange(dailyDist.Date_5, year);
            results[5] = IsDateWithinRange(dailyDist.Date_6, year);
            results[6] = IsDateWithinRange(dailyDist.Date_7, year);
            results[7] = IsDateWithinRange(dailyDist.Date_8, year);
            results[8] = IsDateWithinRange(dailyDist.Date_9, year);
            results[9] = IsDateWithinRange(dailyDist.Date_10, year);
            results[10] = IsDateWithinRange(dailyDist.Date_11, year);
            results[11] = IsDateWithinRange(dailyDist.Date_12, year);
            results[12] = IsDateWithinRange(dailyDist.Date_13, year);
            results[13] = IsDateWithinRange(dailyDist.Date_14, year);
            if (results.Any(result => result))
                matchSelectedYear = true;

            return matchSelectedYear;
        }

        /// <summary>
        /// Compares against bounds built from the given year, and a null date never counts as in
        /// range.
        /// </summary>
        private bool IsDateWithinRange(DateTime? dateToCheck, int year)
        {
            var inRange = false;
            DateTime startOfYear = new DateTime(year, 1, 1);
            DateTime endOfYear = new DateTime(year, 12, 31);
            if (dateToCheck.HasValue)
            {
                if (dateToCheck.HasValue)
                    inRange = dateToCheck.Value >= startOfYear && dateToCheck.Value <= endOfYear;
            }
            return inRange;
        }
    }
}
