using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Interfaces;
using Entities = VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// Provides services for PRTDailyDist and related entities in the ACA Coverage Reporting Screen
    /// </summary>
    public class PRDailyDistService : IPRDailyDistService
    {
        IPRTDailyDistRepository _prtDailyDistRepository;
        IPRTTimeRepository _timeRepository;

        /// <summary>
        /// Create a new PRDailyDist Service instance
        /// </summary>
        /// <param name="prtDailyDistRepository">The PRTDailyDistRepository used to retrieve daily distributions</param>
        /// <param name="timeRepository">The TimeRepository</param>
        /// <exception cref="ArgumentNullException"><paramref name="prtDailyDistRepository"/> is <see langword="null"/></exception>
        /// <exception cref="ArgumentNullException"><paramref name="timeRepository"/> is <see langword="null"/></exception>
        public PRDailyDistService(IPRTDailyDistRepository prtDailyDistRepository,
            IPRTTimeRepository timeRepository)
        {
            // Both repositories are required up front, so later calls never need to check for
            // null.
            _prtDailyDistRepository = prtDailyDistRepository ?? throw new ArgumentNullException(nameof(prtDailyDistRepository));
            _timeRepository = timeRepository ?? throw new ArgumentNullException(nameof(timeRepository));
        }

        /// <summary>
        /// Get the daily distributions
        /// </summary>
        /// <param name="selectedYear">The year</param>
        /// <param name="employeeID">The employee ID</param>
        /// <param name="payTypeString">A distinct list of pay types</param>
        /// <returns>The PRTDailyDists</returns>
        public IEnumerable<Entities.PRTDailyDist> GetEmployeeDailyDistributionsAsync(int selectedYear, string employeeID,
            string payTypeString)
        {
            return _prtDailyDistRepository.GetEmployeeDailyDistributions(selectedYear, employeeID, payTypeString);
        }

        /// <summary>
        /// Get the daily distributions
        /// </summary>
        /// <param name="selectedYear">The year</param>
        /// <param name="employeeID">The employee ID</param>
        /// <param name="payTypeString">A distinct list of pay types</param>
        /// <returns>The PRTDailyDists</returns>
        public IEnumerable<Entities.PRTDailyDist> GetEmployeeDailyDistributions(int selectedYear, string employeeID, string payTypeString)
        {
            return _prtDailyDistRepository.GetEmployeeDailyDistributions(selectedYear, employeeID, payTypeString);
        }

        /// <summary>
        /// Gets the allocated hours for the employee ID and year from the daily distributions
        /// </summary>
        /// <param name="selectedYear">The year</param>
        /// <param name="employeeID">The employee ID</param>
        /// <param name="employeeDailyDistributions">The daily distributions</param>
        public Entities.PREmpAllocatedHours GetEmpAllocatedHours(int selectedYear, string employeeID,
            IEnumerable<Entities.PRTDailyDist> employeeDailyDistributions)
        {
            return GetAllocatedHours(selectedYear, employeeID, employeeDailyDistributions);
        }

        /// <summary>
        /// Get the daily distributions
        /// </summary>
        /// <param name="selectedYear">The year</param>
        /// <param name="employeeID">The employee ID</param>
        /// <param name="pays">The PRSPays</param>
        /// <returns>The PRTDailyDists</returns>
        public IEnumerable<Entities.PRTDailyDist> GetEmployeeDailyDistributions(int selectedYear, string employeeID, IEnumerable<Entities.PRSPay> pays)
        {
            // Pay types are collected without duplicates, in the order they first appear in pays.
            var payTypes = new List<string>();
            foreach (var pay in pays)
            {
                if (!payTypes.Contains(pay.Pay_Type.ToString()))
                {
                    payTypes.Add(pay.Pay_Type.ToString());
                }
            }

            // Pay types are joined with a double-quote character as the separator, so types 1 and
            // 2 give the string 1"2.
            var payTypeString = string.Join("\"", payTypes);
            var employeeDailyDistributions = GetEmployeeDailyDistributions(selectedYear, employeeID, payTypeString);
            // Time records are used to keep only the distributions that match a time entry on
            // period end date, units equal to total hours, check sequence and sequence, and that
            // also belong to one of the given pays.
            var checkTimes = _timeRepository.GetEmployeeTimes(employeeID, selectedYear);
            // The result is a deferred query that enumerates checkTimes and pays each time it is
            // iterated, so those sequences must still be readable at that point.
            return employeeDailyDistributions.Where(dist => checkTimes.Any(ct =>
                ct.Period_End_Date == dist.Period_End_Date &&
                ct.Units == dist.Total_Hours &&
                ct.Check_Sequence == dist.Check_Sequence &&
                ct.Sequence == dist.Sequence &&
                pays.Any(p => p.Pay_ID == ct.Pay_ID)));
        }

        #region Private Methods
        /// <summary>
        /// Creates a new PREmpAllocatedHours using values from dailyDistributions
        /// </summary>
        /// <param name="selectedYear">The selected year</param>
        /// <param name="employeeID">The employee ID to use in the record</param>
        /// <param name="employeeDailyDistributions">The distributions to use to calculate the allocated hours</param>
        /// <returns>A PREmpAllocatedHours instance</returns>
        static Entities.PREmpAllocatedHours GetAllocatedHours(int selectedYear, string employeeID,
            IEnumerable<Entities.PRTDailyDist> employeeDailyDistributions)
        {
            // The year is cast to ushort without a range check.
            var allocatedHours = new Entities.PREmpAllocatedHours()
            {
                Employee = employeeID,
                PayrollYear = (ushort)selectedYear,
            };

            var totals = new double[12];
            foreach (var item in employeeDailyDistributions)
            {
                // Each of the twelve date and hours slots is tested against every month. Slots
                // that are null or fall outside the selected year add nothing, so the hours for
                // dates in another year are dropped.
                for (var month = 0; month < 12; month++)
                {
                    if (IsDateWithinRange(item.Date_1, selectedYear, month+1)) totals[month] += item.Hours_1;
                    if (IsDateWithinRange(item.Date_2, selectedYear, month + 1)) totals[month] += item.Hours_2;
                    if (IsDateWithinRange(item.Date_3, selectedYear, month + 1)) totals[month] += item.Hours_3;
                    if (IsDateWithinRange(item.Date_4, selectedYear, month + 1)) totals[month] += item.Hours_4;
                    if (IsDateWithinRange(item.Date_5, selectedYear, month + 1)) totals[month] += item.Hours_5;
                    if (IsDateWithinRange(item.Date_6, selectedYear, month + 1)) totals[month] += item.Hours_6;
                    if (IsDateWithinRange(item.Date_7, selectedYear, month + 1)) totals[month] += item.Hours_7;
                    if (IsDateWithinRange(item.Date_8, selectedYear, month + 1)) totals[month] += item.Hours_8;
                    if (IsDateWithinRange(item.Date_9, selectedYear, month + 1)) totals[month] += item.Hours_9;
                    if (IsDateWithinRange(item.Date_10, selectedYear, month + 1)) totals[month] += item.Hours_10;
                    if (IsDateWithinRange(item.Date_11, selectedYear, month + 1)) totals[month] += item.Hours_11;
                    if (IsDateWithinRange(item.Date_12, selectedYear, month + 1)) totals[month] += item.Hours_12;
                }
            }

            allocatedHours.JanAllocatedHours = totals[0];
            allocatedHours.FebAllocatedHours = totals[1];
            allocatedHours.MarAllocatedHours = totals[2];
            allocatedHours.AprAllocatedHours = totals[3];
            allocatedHours.MayAllocatedHours = totals[4];
            allocatedHours.JunAllocatedHours = totals[5];
            allocatedHours.JulAllocatedHours = totals[6];
            allocatedHours.AugAllocatedHours = totals[7];
            allocatedHours.SepAllocatedHours = totals[8];
            allocatedHours.OctAllocatedHours = totals[9];
            allocatedHours.NovAllocatedHours = totals[10];
            allocatedHours.DecAllocatedHours = totals[11];

            return allocatedHours;
        }

        /// <summary>
        /// Gets a value indicating whether the given date is within the given month and year
        /// </summary>
        /// <param name="dateToCheck">The entities date</param>
        /// <param name="year">The year</param>
        /// <param name="month">The month</param>
        /// <returns>whether the given date is within the given month and year</returns>
        static bool IsDateWithinRange(DateTime? dateToCheck, int year, int month)
        {
            var result = false;
            var start = new DateTime(year, month, 1);
            // The end bound is exclusive and is the first day of the next month; December rolls
            // over into January of the following year. For example, month 2 of 2024 covers dates
            // from Feb 1 up to, but not including, Mar 1.
            var end = month < 12 ? new DateTime(year, month + 1, 1) : new DateTime(year+1, 1, 1);
            if (dateToCheck != null && dateToCheck.HasValue)
            {
                // Both bounds are whole-day dates, so a time of day on the last day of the month
                // still counts toward that month.
                result = dateToCheck.Value >= start && dateToCheck.Value < end;
            }

            return result;
        }
        #endregion
    }
}
