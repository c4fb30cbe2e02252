using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRMEmployeeTax"/> entities
    /// </summary>
    public interface IPRMEmployeeTaxRepository : IEnhancedRepository<PRMEmployeeTax, PRMEmployeeTaxKey>
    {

        /// <summary>
        /// Gets all of the Employee Taxes
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee taxes</returns>
        IEnumerable<PRMEmployeeTax> GetEmployeeTaxes(string employee);

    }
}
