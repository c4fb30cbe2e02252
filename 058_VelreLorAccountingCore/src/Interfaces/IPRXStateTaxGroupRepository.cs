using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRXStateTaxGroup records, as PRXStateTaxGroupRepository implements it.
    /// </summary>
    public interface IPRXStateTaxGroupRepository : IEnhancedRepository<PRXStateTaxGroup, PRXStateTaxGroupKey>
    {
    }
}
