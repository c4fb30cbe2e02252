using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    /// <summary>
    /// The company's commitment settings.
    /// </summary>
    public interface IJCCommitmentSettingsService
    {
        JCCommitmentSettings GetSettings();
    }
}
