using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJDSubmittalSBMRevision records, as PJDSubmittalSBMRevisionRepository implements it.
    /// </summary>
    public interface IPJDSubmittalSBMRevisionRepository : IRepository<PJDSubmittalSBMRevision, PJDSubmittalSBMRevisionKey>
    {
    }
}
