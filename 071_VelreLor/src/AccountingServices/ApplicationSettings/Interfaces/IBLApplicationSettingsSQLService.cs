/*
 * Extends the shared application settings contract with two BL reads: the print time settings view
 * and the general settings view.
 */
using Sage.ALLAREL.dbo;
namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IBLApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW GetBLPrintTimeSettings();

        BLM_MASTER__BL_SETTINGS_VIEW GetSettings();
    }
}
