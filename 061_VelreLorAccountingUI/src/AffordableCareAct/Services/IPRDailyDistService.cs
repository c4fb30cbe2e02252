using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// This interface contains methods for interacting with the PR daily distribution data.
    /// </summary>
    public interface IPRDailyDistService
    {
        /// <summary>
        /// Gets all daily distributions for the provided employeeId and year.
        /// </summary>
        /// <param name="selectedYear"></param>
        /// <param name="employeeID"></param>
        /// <param name="payTypeString"></param>
        /// <returns></returns>
        IEnumerable<PRTDailyDist> GetEmployeeDailyDistributionsAsync(int selectedYear, string employeeID, string payTypeString);
        
        /// <summary>
        /// Retrieves a list of daily distribution records.
        /// </summary>
        /// <param name="selectedYear"></param>
        /// <param name="employeeID"></param>
        /// <param name="payTypeString"></param>
        /// <returns></returns>
        IEnumerable<PRTDailyDist> GetEmployeeDailyDistributions(int selectedYear, string employeeID, string payTypeString);
        
        /// <summary>
        /// Retrieves all daily distributions based on the provided year, employeeID and pays.
        /// </summary>
        /// <param name="selectedYear"></param>
        /// <param name="employeeID"></param>
        /// <param name="pays"></param>
        /// <returns></returns>
        IEnumerable<PRTDailyDist> GetEmployeeDailyDistributions(int selectedYear, string employeeID, IEnumerable<PRSPay> pays);

        /// <summary>
        /// The PR Daily Distribution service uses this method to return the employee allocated hours.
        /// </summary>
        PREmpAllocatedHours GetEmpAllocatedHours(int selectedYear, string employeeID, IEnumerable<PRTDailyDist> employeeDailyDistributions);
    }

}
