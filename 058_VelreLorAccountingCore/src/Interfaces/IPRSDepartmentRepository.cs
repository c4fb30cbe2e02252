using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSDepartment records, as PRSDepartmentRepository implements it.
    /// </summary>
    public interface IPRSDepartmentRepository : IEnhancedRepository<PRSDepartment, PRSDepartmentKey>
    {
    }
}
