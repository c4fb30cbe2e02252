using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRMEmployeePay records, as PRMEmployeePayRepository implements it.
    /// </summary>
    public interface IPRMEmployeePayRepository : IEnhancedRepository<PRMEmployeePay, PRMEmployeePayKey>
    {
    }
}
