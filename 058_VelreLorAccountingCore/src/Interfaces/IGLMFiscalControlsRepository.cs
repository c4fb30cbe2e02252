using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLMFiscalControls records, as GLMFiscalControlsRepository implements it.
    /// </summary>
    public interface IGLMFiscalControlsRepository : IHeaderRepository<GLMFiscalControls>
    {
    }
}
