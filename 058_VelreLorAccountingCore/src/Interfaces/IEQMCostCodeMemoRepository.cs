using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of EQMCostCodeMemo records, as EQMCostCodeMemoRepository implements it.
    /// </summary>
    public interface IEQMCostCodeMemoRepository : IEnhancedRepository<EQMCostCodeMemo, EQMCostCodeMemoKey>
    {
    }
}
