using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRXLocalTaxGroup records, as PRXLocalTaxGroupRepository implements it.
    /// </summary>
    public interface IPRXLocalTaxGroupRepository : IEnhancedRepository<PRXLocalTaxGroup, PRXLocalTaxGroupKey>
    {
    }
}
