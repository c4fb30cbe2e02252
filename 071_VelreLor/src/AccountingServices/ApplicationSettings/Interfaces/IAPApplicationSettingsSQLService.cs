/*
 * Extends the shared application settings contract with two AP reads: tax usage settings and the
 * AP controls view row.
 */
using VelreLor.AccountingCore.BusinessEntity;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IAPApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        APTaxUsage GetSettings();

        APM_MASTER__AP_CONTROLS_VIEW GetAPControlsSettings();
    }
}
