namespace VelreLor.AccountingServices.Interfaces.Service
{
    /// <summary>
    /// Marks a module's service (PJ, PR, TX, EQ) so the container can hand it out as a service.
    /// </summary>
    public interface IService
    {
    }
}
