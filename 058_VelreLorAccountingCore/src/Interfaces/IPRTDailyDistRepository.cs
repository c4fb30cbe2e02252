using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRTDailyDist"/> entities
    /// </summary>
    public interface IPRTDailyDistRepository : IEnhancedRepository<PRTDailyDist, PRTDailyDistKey>
    {

        /// <summary>
        /// Gets the employee distribution list over the entire date range and specified filters given in the lists and fiscal year historic table
        /// </summary>
        /// <param name="selectedYear"></param>
        /// <param name="employeeID"></param>
        /// <param name="payTypeString"></param>
        /// <returns></returns>
        IEnumerable<PRTDailyDist> GetEmployeeDailyDistributions(int selectedYear, string employeeID, string payTypeString);
    }
}
