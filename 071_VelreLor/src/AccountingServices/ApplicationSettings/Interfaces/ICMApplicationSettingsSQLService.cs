/*
 * Extends the shared application settings contract with one read of the CM settings view row.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface ICMApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        CMM_MASTER__CM_SETTINGS_VIEW GetSettings();
    }
}
