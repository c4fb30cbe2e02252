using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLTBatch records, as GLTBatchRepository implements it.
    /// </summary>
    public interface IGLTBatchRepository : IEnhancedRepository<GLTBatch, GLTBatchKey>
    {
    }
}
