/*
 * Extends the shared application settings contract with four GL view reads: fiscal controls,
 * account format, ledger settings and the derived fields FS view.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IGLApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        GLM_MASTER__FISCAL_CONTROLS_VIEW GetSettings();
        GLM_MASTER__ACCOUNT_FORMAT_VIEW GetAccountFormatSettings();

        GLM_MASTER__LEDGER_SETTINGS_VIEW GetLedgerSettings();

        GLM_MASTER__DERIVED_FLDS__FS_VIEW GetDerivedFldsFsSettings();
    }
}
