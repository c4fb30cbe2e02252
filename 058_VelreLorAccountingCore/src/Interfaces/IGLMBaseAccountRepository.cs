using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLMBaseAccount records, as GLMBaseAccountRepository implements it.
    /// </summary>
    public interface IGLMBaseAccountRepository : IEnhancedRepository<GLMBaseAccount, string>
    {
    }
}
