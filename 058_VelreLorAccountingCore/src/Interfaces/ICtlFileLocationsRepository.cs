using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CtlFileLocations records, as CtlFileLocationsRepository implements it.
    /// </summary>
    public interface ICtlFileLocationsRepository : IEnhancedRepository<CtlFileLocations, CtlFileLocationsKey>
    {
    }
}
