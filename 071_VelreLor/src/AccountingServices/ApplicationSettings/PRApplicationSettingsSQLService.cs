/*
 * Gathers seven payroll-related settings records, each from its own repository: payroll controls
 * plus GL, JC, auto overtime, EQ, BL distribution and CM entry settings. The repositories are
 * pulled from a Unity container once in the constructor and kept for the service's lifetime. Each
 * typed getter casts one repository's record to its view, and GetApplicationSettings returns all
 * seven uncast in one dictionary keyed by table name. Nothing is cached, so every call goes back
 * to the repositories.
 */
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using Sage.SQL;

namespace VelreLor.AccountingServices.ApplicationSettings
{
    /// <summary>
    /// Concrete class that manages all methods for the PR application settings
    ///  stored in the SQL database
    /// </summary>
    public class PRApplicationSettingsSQLService : IPRApplicationSettingsSQLService
    {
        /// <summary>
        /// One repository per settings table; all seven are filled in the constructor and never
        /// reassigned.
        /// </summary>
        private readonly IPRSettingsSQLRepository _prSettingsSQLRepository;
        private readonly IPRGLEntrySettingsSQLRepository _prGLEntrySettingsSQLRepository;
        private readonly IPRJCEntrySettingsSQLRepository _prJCEntrySettingsSQLRepository;
        private readonly IPRAutoOvertimeSettingsSQLRepository _prAutoOvertimeSettingsSQLRepository;
        private readonly IPREQEntrySettingsSQLRepository _prEQEntrySettingsSQLRepository;
        private readonly IPRBLDistSettingsSQLRepository _prBLDistSettingsSQLRepository;
        private readonly IPRCMEntrySettingsSQLRepository _prCMEntrySettingsSQLRepository;

        /// <summary>
        /// Takes the container rather than the repositories, so each dependency is resolved here
        /// instead of being passed in.
        /// </summary>
        public PRApplicationSettingsSQLService(IUnityContainer container)
        {
            if (container == null)
            {
                // Checked first, so a null container fails with this message before any Resolve
                // call.
                throw new ArgumentNullException(nameof(container), "container cannot be null");
            }
            // Resolved in this fixed order. Resolve throws if the container cannot build a type,
            // and the service is then never created. Whether a shared or a new instance comes back
            // depends on how the container registered each interface.
            _prSettingsSQLRepository = container.Resolve<IPRSettingsSQLRepository>();
            _prGLEntrySettingsSQLRepository = container.Resolve<IPRGLEntrySettingsSQLRepository>();
            _prJCEntrySettingsSQLRepository = container.Resolve<IPRJCEntrySettingsSQLRepository>();
            _prAutoOvertimeSettingsSQLRepository = container.Resolve<IPRAutoOvertimeSettingsSQLRepository>();
            _prEQEntrySettingsSQLRepository = container.Resolve<IPREQEntrySettingsSQLRepository>();
            _prBLDistSettingsSQLRepository = container.Resolve<IPRBLDistSettingsSQLRepository>();
            _prCMEntrySettingsSQLRepository = container.Resolve<IPRCMEntrySettingsSQLRepository>();
        }
        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            // Seven entries, fetched in the listed order. Payroll controls is the only PRM_MASTER
            // key and the rest use PRS_SYSTEM. The CM entry repository's record goes under
            // PRS_SYSTEM__CM_SETTINGS.
            return new Dictionary<string, GuidRecord>
            {
                {"PRM_MASTER__PAYROLL_CONTROLS", _prSettingsSQLRepository.GetSettings()},
                {"PRS_SYSTEM__GL_ENTRY_SETTINGS", _prGLEntrySettingsSQLRepository.GetSettings()},
                {"PRS_SYSTEM__JC_ENTRY_SETTINGS", _prJCEntrySettingsSQLRepository.GetSettings()},
                {"PRS_SYSTEM__AUTO_OVERTIME_SETTINGS", _prAutoOvertimeSettingsSQLRepository.GetSettings()},
                {"PRS_SYSTEM__EQ_ENTRY_SETTINGS", _prEQEntrySettingsSQLRepository.GetSettings()},
                {"PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS", _prBLDistSettingsSQLRepository.GetSettings()},
                {"PRS_SYSTEM__CM_SETTINGS", _prCMEntrySettingsSQLRepository.GetSettings()}
            };
        }

        public PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW GetEqEntrySettingsSettings()
        {
            // The record stored under PRS_SYSTEM__EQ_ENTRY_SETTINGS in the dictionary, fetched
            // again and cast to its view.
            return (PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW)_prEQEntrySettingsSQLRepository.GetSettings();
        }

        public PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW GetBlDistributionControlsSettings()
        {
            // Matches the PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS dictionary entry, cast to its view.
            return (PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW)_prBLDistSettingsSQLRepository.GetSettings();
        }

        public PRS_SYSTEM__CM_SETTINGS_VIEW GetPRSCmSettings()
        {
            // Reads the CM entry repository, which the dictionary keys as PRS_SYSTEM__CM_SETTINGS.
            return (PRS_SYSTEM__CM_SETTINGS_VIEW)_prCMEntrySettingsSQLRepository.GetSettings();
        }

        public PRM_MASTER__PAYROLL_CONTROLS_VIEW GetPayrollControlsSettings()
        {
            // Reads the one PRM_MASTER record, the payroll controls.
            return (PRM_MASTER__PAYROLL_CONTROLS_VIEW)_prSettingsSQLRepository.GetSettings();
        }

        public PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW GetGlEntrySettingsSettings()
        {
            // Matches the PRS_SYSTEM__GL_ENTRY_SETTINGS dictionary entry, cast to its view.
            return (PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW)_prGLEntrySettingsSQLRepository.GetSettings();
        }

        public PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW GetJcEntrySettingsSettings()
        {
            // Matches the PRS_SYSTEM__JC_ENTRY_SETTINGS dictionary entry, cast to its view.
            return (PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW)_prJCEntrySettingsSQLRepository.GetSettings();
        }

        public PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW GetAutoOvertimeSettings()
        {
            // Matches the PRS_SYSTEM__AUTO_OVERTIME_SETTINGS dictionary entry, cast to its view.
            return (PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW)_prAutoOvertimeSettingsSQLRepository.GetSettings();
        }
    }
}
