/*
 * Extends the shared application settings contract with seven payroll reads, each returning one
 * view row: EQ, GL and JC entry settings, BL distribution controls, CM settings, payroll controls
 * and auto overtime.
 */
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.ApplicationSettings.Interfaces
{
    public interface IPRApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW GetEqEntrySettingsSettings();

        PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW GetBlDistributionControlsSettings();

        PRS_SYSTEM__CM_SETTINGS_VIEW GetPRSCmSettings();

        PRM_MASTER__PAYROLL_CONTROLS_VIEW GetPayrollControlsSettings();

        PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW GetGlEntrySettingsSettings();

        PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW GetJcEntrySettingsSettings();

        PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW GetAutoOvertimeSettings();
    }
}
