/*
 * Extends the shared application settings contract with two JC reads: an extended usage settings
 * entity and the job cost controls view row.
 */
using VelreLor.AccountingCore.BusinessEntity;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IJCApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        JCUsageSettings GetExtendedSettings();

        JCM_MASTER__JC_COST_CONTROLS_VIEW GetSettings();
    }
}
