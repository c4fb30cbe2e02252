using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLTTransaction records, as GLTTransactionRepository implements it.
    /// </summary>
    public interface IGLTTransactionRepository : IEnhancedRepository<GLTTransaction, GLTTransactionKey>
    {
    }
}
