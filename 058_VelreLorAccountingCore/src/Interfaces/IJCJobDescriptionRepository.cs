using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of JCJobDescription records, as JCJobDescriptionRepository implements it.
    /// </summary>
    public interface IJCJobDescriptionRepository : IRepository<JCJobDescription, string>
    {
    }
}
