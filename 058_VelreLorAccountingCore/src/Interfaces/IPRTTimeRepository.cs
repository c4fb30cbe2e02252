/*
 * Repository contract for PRTTime records keyed by PRTTimeKey. It adds a query for one employee's
 * times within a given year.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Utilities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPRTTimeRepository : IEnhancedRepository<PRTTime, PRTTimeKey>
    {
        IEnumerable<PRTTime> GetEmployeeTimes(string employee, int year);
    }
}
