using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRMFederalEmployerId records, as PRMFederalEmployerIdRepository implements it.
    /// </summary>
    public interface IPRMFederalEmployerIdRepository : IEnhancedRepository<PRMFederalEmployerId, string>
    {
    }
}
