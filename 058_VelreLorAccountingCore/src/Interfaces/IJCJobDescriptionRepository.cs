using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
<<<<<<< HEAD
    /// Repository of JCJobDescription records, as JCJobDescriptionRepository implements it.
=======
    /// Job descriptions by job ID (JCJobDescriptionRepository; JCJobDescriptionService reads them through IRepository).
>>>>>>> i17
    /// </summary>
    public interface IJCJobDescriptionRepository : IRepository<JCJobDescription, string>
    {
    }
}
