using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PRMEmployeeFringe"/> entities
    /// </summary>
    public interface IPRMEmployeeFringeRepository : IEnhancedRepository<PRMEmployeeFringe, PRMEmployeeFringeKey>
    {

        /// <summary>
        /// Gets all of the Employee Fringes
        /// </summary>
        /// <param name="employee">the Employee ID</param>
        /// <returns>The employee fringes</returns>
        IEnumerable<PRMEmployeeFringe> GetEmployeeFringes(string employee);

    }
}
