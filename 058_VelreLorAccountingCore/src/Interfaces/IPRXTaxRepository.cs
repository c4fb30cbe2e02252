using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRXTax records, as PRXTaxRepository implements it.
    /// </summary>
    public interface IPRXTaxRepository : IEnhancedRepository<PRXTax, PRXTaxKey>
    {
    }
}
