using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Job descriptions by job ID (JCJobDescriptionRepository; JCJobDescriptionService reads them through IRepository).
    /// </summary>
    public interface IJCJobDescriptionRepository : IRepository<JCJobDescription, string>
    {
    }
}
