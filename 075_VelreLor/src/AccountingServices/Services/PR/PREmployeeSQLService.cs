/*
 * Passes an employee keyword search straight to the repository with no validation here. Which
 * employees match, and how terminated ones are left out, is decided by the repository.
 */
using System.Collections.Generic;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Searches the employees that are not terminated through the employee repository.
    /// </summary>
    public class PREmployeeSQLService : IPREmployeeSQLService
    {
        private readonly IPREmployeeSQLRepository _repository;

        public PREmployeeSQLService(IPREmployeeSQLRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string keyword)
        {
            return _repository.GetListExcludingTerminatedEmployeesWithSearch(keyword);
        }
    }
}
