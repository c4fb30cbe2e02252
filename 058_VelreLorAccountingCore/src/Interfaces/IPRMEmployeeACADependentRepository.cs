using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for <see cref="PRMEmployeeACADependent"/>
    /// </summary>
    public interface IPRMEmployeeACADependentRepository : IEnhancedRepository<PRMEmployeeACADependent, PRMEmployeeACADependentKey>
    {
        /// <summary>
        /// Get the value from the Last Name and First Name files
        /// </summary>
        /// <returns></returns>
        ushort GetNameLength();

        /// <summary>
        /// Gets all of the dependents for a given employee ID
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        IEnumerable<PRMEmployeeACADependent> GetEmployeeDependents(string employeeId);


    }
}
