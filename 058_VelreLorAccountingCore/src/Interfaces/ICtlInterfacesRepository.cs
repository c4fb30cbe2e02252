using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CtlInterfaces records, as CtlInterfacesRepository implements it.
    /// </summary>
    public interface ICtlInterfacesRepository : IEnhancedRepository<CtlInterfaces, CtlInterfacesKey>
    {
    }
}
