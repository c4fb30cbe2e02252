using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJChangeOrderTotal records, as PJChangeOrderTotalRepository implements it.
    /// </summary>
    public interface IPJChangeOrderTotalRepository : IRepository<PJChangeOrderTotal, double>
    {
    }
}
