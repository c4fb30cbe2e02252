using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    /// <summary>
    /// The members of CtlSettingsService that its callers reach through the container.
    /// </summary>
    public interface ICtlSettingsService
    {
        CtlFileLocations Get(string fileExtension);
        void Modify(CtlFileLocations fileLocations);
    }
}
