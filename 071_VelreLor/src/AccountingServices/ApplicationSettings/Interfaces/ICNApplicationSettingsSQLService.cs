/*
 * Extends the shared application settings contract with one read of the CN settings view row.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface ICNApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        CNS_SETTINGS__CN_SETTINGS_VIEW GetSettings();
    }
}
