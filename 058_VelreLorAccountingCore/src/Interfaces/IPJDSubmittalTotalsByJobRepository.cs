using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJDSubmittalTotalsByJob records, as PJDSubmittalTotalsByJobRepository implements it.
    /// </summary>
    public interface IPJDSubmittalTotalsByJobRepository : IRepository<PJDSubmittalTotalsByJob, double>
    {
    }
}
