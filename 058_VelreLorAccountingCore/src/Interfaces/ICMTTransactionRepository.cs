using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CMTTransaction records, as CMTTransactionRepository implements it.
    /// </summary>
    public interface ICMTTransactionRepository : IRepository<CMTTransaction, CMTTransactionKey>
    {
    }
}
