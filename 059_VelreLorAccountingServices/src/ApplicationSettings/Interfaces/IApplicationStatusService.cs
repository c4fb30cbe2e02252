using System;
using System.Collections.Generic;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingServices.Interfaces;
using System.Threading.Tasks;
using System.Linq;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    /// <summary>
    /// The members of ApplicationStatusService that its callers reach through the container.
    /// </summary>
    public interface IApplicationStatusService
    {
        bool IsApplicationFileAvailable(string abbr);
        bool CurrentUserIsApplicationAdministrator();
        Task<bool> IsApplicationInstalledAsync(string abbr);
        Task<bool> IsInterfaceActiveAsync(string abbr1, string abbr2);
    }
}
