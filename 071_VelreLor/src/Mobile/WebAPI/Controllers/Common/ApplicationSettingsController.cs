/*
 * Exposes read-only accounting application settings over HTTP, one POST route per settings view
 * plus a GET route that lists the registered settings classes. Every settings endpoint follows the
 * same three-step order: ValidateContext, RegisterServer on _container, then
 * RegisterSQLConnectWithDelegates with a lambda that runs a configuration method against
 * _container. After that it resolves an IApplicationSettingsSQLService from _container by a string
 * name, casts it to the concrete service type, and returns one settings read wrapped in Ok. The
 * obsolete "get" route instead resolves any number of services by the names the caller sends and
 * collects one list entry per name through PopulateApplicationSettings.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingServices.ApplicationSettings;
using VelreLor.Mobile.WebAPI.Attributes;

namespace VelreLor.Mobile.WebAPI.Controllers.Common
{
    using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
    using VelreLor.AccountingSQLRepositories.DTO;
    using System;
    using System.Collections.Generic;
    using System.Web.Http;
    using System.Web.Http.Description;

    /// <summary>
    /// Ap settings controller
    /// </summary>
    [RoutePrefix("api/applicationsettings")]
    [SageLicense("MP")]
    public class ApplicationSettingsController : BaseApiController
    {
        /// <summary>
        /// Get application services settings classes (which currently could have application settings classes)
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [SagePermission]
        [Route("classes")]
        [ResponseType(typeof(IDictionary<string, string>))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetClasses()
        {
            // Returns the static ApplicationSettingsRegistrations value as it is. Unlike every
            // other action here, it calls neither ValidateContext nor any registration step, so it
            // touches neither the request context nor _container.
            return Ok(VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration
                .ApplicationSettingsRegistrations);
        }

        /// <summary>
        /// Get application settings
        /// </summary>
        /// <param name="serviceClassNames"></param>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("get")]
        [Obsolete("Endpoints were broken out into individual application settings.")]
        [ResponseType(typeof(List<ApplicationSettingsListDTO>))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetApplicationSettings(IEnumerable<string> serviceClassNames)
        {
            // The null check runs before any context validation or container work. A null body
            // therefore fails without registering anything.
            if (serviceClassNames == null)
            {
                throw new ArgumentNullException(nameof(serviceClassNames));
            }
            // Results are appended here by PopulateApplicationSettings, one entry for each name in
            // serviceClassNames, in request order.
            var appSettings = new List<ApplicationSettingsListDTO>();
            // Each action runs ValidateContext before the two registration calls. An action added
            // later should keep this order so validation still comes before any registration.
            ValidateContext(HttpRequestContext);
            // RegisterServer gets the same _container that the later Resolve calls read from.
            RegisterServer(_container);
            // The lambda passes _container to RegisterApplicationSettings. The by-name resolutions
            // in PopulateApplicationSettings rely on _container holding a registration for each
            // requested name once this call returns.
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.RegisterApplicationSettings(_container));
            // Duplicate names are not filtered. ["ARApplicationSettingsSQLService",
            // "ARApplicationSettingsSQLService"] resolves the same name twice and adds two
            // entries. If any single name fails to resolve or read, the exception ends the whole
            // request and the partly filled list is never returned.
            foreach (var serviceClassName in serviceClassNames)
            {
                PopulateApplicationSettings(appSettings, serviceClassName);
            }
            // Because every name adds exactly one entry, Count is 0 only when serviceClassNames
            // was empty. For example, an empty array gives 404, while
            // ["APApplicationSettingsSQLService"] gives 200 with a one-item list.
            if (appSettings.Count > 0)
            {
                return Ok(appSettings);
            }
            // NotFound gives an empty 404, with no body saying which names were asked for.
            return NotFound();
        }

        /// <summary>
        /// Get AP Controls Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("ap")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.APM_MASTER__AP_CONTROLS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetAPControlsSettings()
        {
            // The same validate-then-register sequence is repeated in every per-module action
            // below, each with its own configuration delegate.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            // The configuration method named in this delegate matches the service type resolved on
            // the next line. Changing one without the other can leave the named registration
            // missing.
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.APApplicationSettingsSQLService(_container));
            // The string "APApplicationSettingsSQLService" is a Unity registration name. If
            // nothing is registered under it, Unity's Resolve throws ResolutionFailedException.
            // The explicit cast throws InvalidCastException if the name maps to another
            // implementation. The empty ResolverOverride array resolves with no overrides.
            APApplicationSettingsSQLService service = (APApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("APApplicationSettingsSQLService", new ResolverOverride[0]);
            // GetAPControlsSettings is specific to the concrete AP service, not part of
            // IApplicationSettingsSQLService. That is why this action needs the cast above.
            return Ok(service.GetAPControlsSettings());
        }

        /// <summary>
        /// Get AR Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("ar")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.ARM_MASTER__AR_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetARSettings()
        {
            // All actions use POST even though they only read settings, so clients must send POST
            // to these routes.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.ARApplicationSettingsSQLService(_container));
            // The AR, BL, CM, CN, EQ, GL, JC and PJ services expose a GetSettings method. The
            // class is still cast to its concrete type before each call.
            ARApplicationSettingsSQLService service = (ARApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("ARApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        /// <summary>
        /// Get Main Bl Settings
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("bl")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.BLM_MASTER__BL_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetBLSettings()
        {
            // The "bl" and "blprintsettings" routes both register through
            // BLApplicationSettingsSQLService and resolve the same named service. They differ only
            // in which read method they call.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.BLApplicationSettingsSQLService(_container));
            // Resolving the BL service depends on the BL delegate above having populated
            // _container under "BLApplicationSettingsSQLService".
            BLApplicationSettingsSQLService service = (BLApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("BLApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        /// <summary>
        /// Get Main Bl Print Time Settings
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("blprintsettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetBLPrintTimeSettings()
        {
            // The same BL registration and resolution as GetBLSettings, repeated here because each
            // request runs its own registration sequence.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.BLApplicationSettingsSQLService(_container));
            // Here the result comes from GetBLPrintTimeSettings rather than GetSettings, which is
            // what makes this route return the print-time settings view.
            BLApplicationSettingsSQLService service = (BLApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("BLApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetBLPrintTimeSettings());
        }

        /// <summary>
        /// Get CM Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("cm")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.CMM_MASTER__CM_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetCMSettings()
        {
            // The CM action pairs the CMApplicationSettingsSQLService configuration delegate with
            // resolution under the name "CMApplicationSettingsSQLService".
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.CMApplicationSettingsSQLService(_container));
            CMApplicationSettingsSQLService service = (CMApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("CMApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        /// <summary>
        /// Get CN Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("cn")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.CNS_SETTINGS__CN_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetCNSettings()
        {
            // The CN action follows the same pattern, and its declared response type is the
            // CNS_SETTINGS view.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.CNApplicationSettingsSQLService(_container));
            CNApplicationSettingsSQLService service = (CNApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("CNApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        /// <summary>
        /// Get EQ Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("eq")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.EQM_MASTER__EQ_CONTROLS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetEQSettings()
        {
            // Although the action is named GetEQSettings, its declared response type is the
            // EQM_MASTER EQ_CONTROLS view, returned through the EQ service's GetSettings.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.EQApplicationSettingsSQLService(_container));
            EQApplicationSettingsSQLService service = (EQApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("EQApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        /// <summary>
        /// Get GL Fiscal Control Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("glfiscalcontrolssettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.GLM_MASTER__FISCAL_CONTROLS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetGLSettings()
        {
            // The four GL routes all register through GLApplicationSettingsSQLService and resolve
            // the same name. This one calls GetSettings, and its declared response type is the
            // fiscal controls view.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.GLApplicationSettingsSQLService(_container));
            GLApplicationSettingsSQLService service = (GLApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("GLApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        /// <summary>
        /// Get GL Account Format Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("glaccountformatsettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.GLM_MASTER__ACCOUNT_FORMAT_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetAccountFormatSettings()
        {
            // Same GL service as GetGLSettings, but it reads GetAccountFormatSettings, so the
            // route name rather than the service decides which view comes back.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.GLApplicationSettingsSQLService(_container));
            GLApplicationSettingsSQLService service = (GLApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("GLApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetAccountFormatSettings());
        }

        /// <summary>
        /// Get GL Derived Fields Fs Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("glderivedfldsfssettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.GLM_MASTER__DERIVED_FLDS__FS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetDerivedFldsFsSettings()
        {
            // GL service again, this time returning GetDerivedFldsFsSettings.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.GLApplicationSettingsSQLService(_container));
            GLApplicationSettingsSQLService service = (GLApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("GLApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetDerivedFldsFsSettings());
        }

        /// <summary>
        /// Get GL Ledger Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("glledgersettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetLedgerSettings()
        {
            // GL service again, this time returning GetLedgerSettings. Any new GL read should copy
            // this registration and resolution pair unchanged.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.GLApplicationSettingsSQLService(_container));
            GLApplicationSettingsSQLService service = (GLApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("GLApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetLedgerSettings());
        }

        /// <summary>
        /// Get JC Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("jc")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.JCM_MASTER__JC_COST_CONTROLS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetJCSettings()
        {
            // The JC action resolves "JCApplicationSettingsSQLService". Its declared response type
            // is the JC cost controls view.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.JCApplicationSettingsSQLService(_container));
            JCApplicationSettingsSQLService service = (JCApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("JCApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        /// <summary>
        /// Get PJ Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("pj")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PJM_MASTER__SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetPJApplicationSettings()
        {
            // The PJ action resolves "PJApplicationSettingsSQLService" and returns GetSettings,
            // whose declared type is the PJM_MASTER settings view.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PJApplicationSettingsSQLService(_container));
            PJApplicationSettingsSQLService service = (PJApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PJApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetSettings());
        }

        #region Payroll Controls

        /// <summary>
        /// Get PreqEntry Settings Setting.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("preqentrysettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetPRApplicationSettings()
        {
            // Every action in the payroll region, seven in all, registers through
            // PRApplicationSettingsSQLService and resolves the same name. Only the service method
            // called differs between them.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PRApplicationSettingsSQLService(_container));
            PRApplicationSettingsSQLService service = (PRApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetEqEntrySettingsSettings());
        }

        /// <summary>
        /// Get Bl Distribution Controls Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("prbldistributioncontrolssettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetBlDistributionControlsSettings()
        {
            // Same PR registration and resolution, returning the BL distribution controls view
            // through GetBlDistributionControlsSettings.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PRApplicationSettingsSQLService(_container));
            PRApplicationSettingsSQLService service = (PRApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetBlDistributionControlsSettings());
        }

        /// <summary>
        /// Get PRS Cm Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("prcmsettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PRS_SYSTEM__CM_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetPRSCmSettings()
        {
            // Same PR registration and resolution, returning GetPRSCmSettings.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PRApplicationSettingsSQLService(_container));
            PRApplicationSettingsSQLService service = (PRApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetPRSCmSettings());
        }

        /// <summary>
        /// Get Payroll Controls Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("pr")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PRM_MASTER__PAYROLL_CONTROLS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetPayrollControlsSettings()
        {
            // The "pr" route, which returns GetPayrollControlsSettings from the same PR service.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PRApplicationSettingsSQLService(_container));
            PRApplicationSettingsSQLService service = (PRApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetPayrollControlsSettings());
        }

        /// <summary>
        /// Get PRS GL Entry Settings Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("prglentrysettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetGlEntrySettingsSettings()
        {
            // Same PR registration and resolution, returning GetGlEntrySettingsSettings.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PRApplicationSettingsSQLService(_container));
            PRApplicationSettingsSQLService service = (PRApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetGlEntrySettingsSettings());
        }

        /// <summary>
        /// Get PRS JC Entry Settings Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("prjcentrysettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetJcEntrySettingsSettings()
        {
            // Same PR registration and resolution, returning GetJcEntrySettingsSettings.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PRApplicationSettingsSQLService(_container));
            PRApplicationSettingsSQLService service = (PRApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetJcEntrySettingsSettings());
        }

        /// <summary>
        /// Get PR Auto Overtime Settings.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [SagePermission]
        [Route("prautoovertimesettings")]
        [ResponseType(typeof(Sage.ALLAREL.dbo.PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW))]
        [APIGroup("Common - Application Settings")]
        public IHttpActionResult GetAutoOvertimeSettings()
        {
            // Same PR registration and resolution, returning GetAutoOvertimeSettings.
            ValidateContext(HttpRequestContext);
            RegisterServer(_container);
            RegisterSQLConnectWithDelegates(HttpRequestContext,
                () => VelreLor.Mobile.WebAPI.Services.Configuration.SQLServiceConfiguration.PRApplicationSettingsSQLService(_container));
            PRApplicationSettingsSQLService service = (PRApplicationSettingsSQLService)_container.Resolve<IApplicationSettingsSQLService>("PRApplicationSettingsSQLService", new ResolverOverride[0]);
            return Ok(service.GetAutoOvertimeSettings());
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Resolves one service by the caller-supplied name and appends a single converted entry to
        /// the list passed in. The caller owns that list, and this method adds exactly one item per
        /// call or throws.
        /// </summary>
        private void PopulateApplicationSettings(IList<ApplicationSettingsListDTO> appSettingsListDTO, string appSettingsServiceClassName)
        {
            // Unlike the per-module actions, the service is used only through the interface, so
            // any implementation registered under the name works. An unregistered or misspelled
            // name makes Unity throw here rather than skip.
            IApplicationSettingsSQLService appSettingsService =
                _container.Resolve<IApplicationSettingsSQLService>(appSettingsServiceClassName);
            // GetApplicationSettings is the interface-level read, so it is available for every
            // registered settings class without casting.
            var appSettings = appSettingsService.GetApplicationSettings();
            // ToAppSettingsList is given appSettingsServiceClassName, so the name the caller sent
            // travels with the converted entry.
            ApplicationSettingsListDTO result = appSettings.ToAppSettingsList(appSettingsServiceClassName);
            // Appending to the shared list keeps the order of serviceClassNames in the response.
            appSettingsListDTO.Add(result);
        }

        #endregion
    }
}
