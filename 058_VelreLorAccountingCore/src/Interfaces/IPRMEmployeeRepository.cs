using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the PREmployee entities
    /// </summary>
    public interface IPRMEmployeeRepository : IEnhancedRepository<PRMEmployee, string>, ICustomLabelsRepository
    {
        /// <summary>
        /// Gets a specific employee
        /// </summary>
        /// <param name="employee">the ID of the employee</param>
        /// <returns></returns>
        PRMEmployee GetEmployeeById(string employee);
    }
}
