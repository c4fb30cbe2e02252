/*
 * Extends the shared application settings contract with the PJ settings view and a report path
 * string looked up by entity type.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IPJApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        PJM_MASTER__SETTINGS_VIEW GetSettings();

        string GetReportPathSettingsByEntity(string entityType);
    }
}
