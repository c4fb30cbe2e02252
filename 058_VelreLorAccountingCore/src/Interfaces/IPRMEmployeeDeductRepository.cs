using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRMEmployeeDeduct"/> entities
    /// </summary>
    public interface IPRMEmployeeDeductRepository : IEnhancedRepository<PRMEmployeeDeduct, PRMEmployeeDeductKey>
    {

        /// <summary>
        /// Gets all of the Employee Deductions
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee deductions</returns>
        IEnumerable<PRMEmployeeDeduct> GetEmployeeDeductions(string employee);

    }
}
