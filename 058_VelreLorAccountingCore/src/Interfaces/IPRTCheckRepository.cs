using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRTCheck"/> entities
    /// </summary>
    public interface IPRTCheckRepository : IEnhancedRepository<PRTCheck, PRTCheckKey>
    {

        /// <summary>
        /// Gets all of the Employee Check
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee checks</returns>
        IEnumerable<PRTCheck> GetEmployeeChecks(string employee);

        /// <summary>
        /// Returns the first check for the employee and period whose status is one of the given
        /// values. With no status given, the set to match is empty.
        /// </summary>
        PRTCheck GetFirstCheckWithStatus(string employee, DateTime payPeriodEndDate, params short[] status);

        /// <summary>
        /// Returns the sequence number the next check for this employee and pay period should use,
        /// so that checks in one period stay apart.
        /// </summary>
        short GetNextCheckSequence(string employee, DateTime payPeriodEndDate);
    }
}
