using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLMAccount records, as GLMAccountRepository implements it.
    /// </summary>
    public interface IGLMAccountRepository : IEnhancedRepository<GLMAccount, string>
    {
    }
}
