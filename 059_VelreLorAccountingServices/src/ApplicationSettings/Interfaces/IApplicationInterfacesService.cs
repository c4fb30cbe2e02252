using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    /// <summary>
    /// The members of ApplicationInterfacesService that its callers reach through the container.
    /// </summary>
    public interface IApplicationInterfacesService
    {
        bool IsApplicationInterfaceActive(string source, string destination);
    }
}
