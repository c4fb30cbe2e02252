using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CMTBatch records, as CMTBatchRepository implements it.
    /// </summary>
    public interface ICMTBatchRepository : IRepository<CMTBatch, CMTBatchKey>
    {
    }
}
