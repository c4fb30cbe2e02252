/*
 * Extends the shared application settings contract with one read of the AR settings view row.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IARApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        ARM_MASTER__AR_SETTINGS_VIEW GetSettings();
    }
}
