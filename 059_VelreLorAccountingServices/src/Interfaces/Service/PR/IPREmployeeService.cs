/*
 * Extends the CRUD service for string-keyed employees with an existence test and a list without
 * terminated employees; GetList is marked new.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    public interface IPREmployeeService : ICRUDService<PRMEmployee, string>
    {
        bool Exists(string employeeId);

        new IEnumerable<PRMEmployee> GetList();

        IEnumerable<PRMEmployee> GetListExcludingTerminatedEmployees();
    }
}
