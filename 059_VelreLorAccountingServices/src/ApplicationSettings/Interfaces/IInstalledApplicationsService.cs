using System.Threading.Tasks;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    /// <summary>
    /// Tells which applications are installed and which interfaces between two applications are active, as
    /// ApplicationStatusService resolves it from the container.
    /// </summary>
    public interface IInstalledApplicationsService
    {
        Task<bool> IsApplicationInstalledAsync(string abbr);

        Task<bool> IsInterfaceActiveAsync(string abbr1, string abbr2);
    }
}
