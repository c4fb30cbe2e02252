using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRXTaxTable records, as PRXTaxTableRepository implements it.
    /// </summary>
    public interface IPRXTaxTableRepository : IEnhancedRepository<PRXTaxTable, PRXTaxTableKey>
    {
    }
}
