using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CMPendingDeposit records, as CMPendingDepositRepository implements it.
    /// </summary>
    public interface ICMPendingDepositRepository : IRepository<CMPendingDeposit, CMPendingDepositKey>
    {
    }
}
