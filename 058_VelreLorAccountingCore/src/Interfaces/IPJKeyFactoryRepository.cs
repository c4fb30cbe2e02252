using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PJKeyFactory repository
    /// </summary>
    public interface IPJKeyFactoryRepository : IRepository<PJKeyFactory, PJKeyFactoryKey>
    {
        /// <summary>
        /// Advances the stored index for key and returns the updated record. This is where new
        /// index values come from.
        /// </summary>
        PJKeyFactory IncrementIndex(PJKeyFactoryKey key);
    }
}
