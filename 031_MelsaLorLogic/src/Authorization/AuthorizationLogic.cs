/*
 * Builds and serves a user's permission context. LoadContext returns a cached UserContext, or one
 * built by LoadFromDatabase when caching is off. LoadFromDatabase looks up the user, picks the
 * tenant, merges the permissions of the user's roles and adds full access for a system admin. It
 * then applies the tenant's report and dashboard permission and finally strips whatever the tenant
 * or licence modules do not cover. LoadPermissionForCurrentUser and LoadPermissionByKeys read
 * permissions for the current user instead of building a context.
 */
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.Permissions.SystemConfiguration;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.License;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.Authorization
{
    public partial class AuthorizationLogic : BusinessLogicBase, IAuthorizationLogic
    {
        /// <summary>
        /// Supplies the licence token whose module names become the context's LicenseModules.
        /// </summary>
        private readonly ILicenseLogic _licenseLogic;

        public AuthorizationLogic(IExtensibilityFactory extensibility, ILicenseLogic licenseLogic) : base(extensibility)
        {
            _licenseLogic = licenseLogic;
        }

        public object LoadPermissionForCurrentUser(string section = "")
        {
            if (string.IsNullOrEmpty(section))
                return UserContext.Current?.Permissions ?? new Permission();

            // The section is lower-cased before it is compared with the SectionName constants.
            var loweredSection = section.ToLower();
            var userPermission = UserContext.Current?.Permissions ?? new Permission();
            switch (loweredSection)
            {
                case SectionName.SystemConfig:
                    return userPermission.SystemConfiguration;

                case SectionName.Report:
                case SectionName.ReportViewer:
                    return userPermission.Reports;

                case SectionName.Dashboard:
                    return userPermission.Dashboards;

                case SectionName.DataSetup:
                case SectionName.DataSource:
                case SectionName.DatabaseJoin:
                    return userPermission.DataSetup;

                case SectionName.Settings:
                case SectionName.ModulesAndDataSecurityForAllRoles:
                case SectionName.SystemWide:
                    return userPermission.Systemwide;

                // Localization shares the Systemwide permissions with the settings sections.
                case SectionName.Localization:
                    return userPermission.Systemwide;

                case SectionName.RoleSetup:
                    return userPermission.RoleSetup;

                case SectionName.Email:
                    return userPermission.Emailing;

                case SectionName.SchedulingJob:
                case SectionName.SchedulingWindows:
                    return userPermission.Scheduling;

                case SectionName.Exporting:
                    return userPermission.Exporting;

                case SectionName.UserSetup:
                    return userPermission.UserSetup;

                case SectionName.TenantSetup:
                    return userPermission.TenantSetup;

                case SectionName.All:
                    return userPermission;
                // An unknown section returns null, unlike the empty-section case, so callers must
                // handle null.
                default:
                    return null;
            }
        }

        public Dictionary<string, bool> LoadPermissionByKeys(List<string> keys)
        {
            var keyMapping = PermissionKey.Instance.GetAllKeys();

            // Requested keys missing from the mapping are dropped silently, and the rest are
            // replaced by their mapped values, so the result is keyed by mapped values rather than
            // by the names passed in; with a mapping of a to X, the keys a and zzz yield one
            // entry, X, holding HasPermission(X).
            keys = keys.Where(key => keyMapping.ContainsKey(key))
                .Select(key => keyMapping[key]).ToList();

            var userPermissions = new Dictionary<string, bool>();

            foreach (var key in keys)
                userPermissions[key] = AuthorizationService.HasPermission(key);

            return userPermissions;
        }

        public UserContext LoadContext(string userName = "",
            Guid? userTenantId = null,
            Guid? selectedTenantId = null,
            bool allowCache = true)
        {
            // The database load is wrapped in a delegate so the cache can decide whether to run
            // it; with allowCache false it runs on every call.
            Func<UserContext> fromDatabaseResolver = () => LoadFromDatabase(userName, userTenantId, selectedTenantId);

            return allowCache
                ? AppCache.Instance.GetOrAddUserContext(userName, userTenantId, selectedTenantId, fromDatabaseResolver)
                : fromDatabaseResolver();
        }

        private UserContext LoadFromDatabase(string userName = "", Guid? userTenantId = null, Guid? selectedTenantId = null)
        {
            // An empty user name yields a context with no user, roles or merged permissions; only
            // the tenant update and licence override below still apply to it.
            var context = new UserContext();
            if (!string.IsNullOrEmpty(userName))
            {
                var commandUser = new UserDetail { UserName = userName, TenantId = userTenantId };
                // The duplicate-user setting is passed as a delegate, so its value is read when
                // the repository invokes it rather than here.
                var user = Repository.GetUserByUserNameAndTenantId(commandUser, () => AllowDuplicateUser);
                // An unknown user aborts the whole load with UnAuthorizeException, and no partial
                // context is returned.
                if (user == null)
                    throw new UnAuthorizeException();

                userTenantId = user.TenantId;
                context.CurrentUser = user;
                // The tenant is set up before roles are read so the later tenant and licence steps
                // can see CurrentTenant.
                SetupTenantContext(context, selectedTenantId);

                var roles = Repository.GetRolesByUser(user.Id);

                // Roles without permission data are skipped; a null role list leaves
                // permissionList empty rather than throwing.
                var permissions = roles?
                    .Where(r => r.PermissionData != null)
                    .Select(r => r.PermissionData)
                    .Select(p => p);

                var permissionList = permissions?.Select(p => p)
                                         .ToList()
                                     ?? new List<Permission>();

                // A system admin gets FullAccess merged in on top of the role permissions, plus
                // the role list of the selected tenant in AllSystemRoles.
                if (AuthorizationService.IsSystemAdmin(user))
                {
                    permissionList.Add(PermissionUtil.FullAccess);
                    var systemRoles = Repository.GetRolesByTenantWithoutPermission(selectedTenantId);
                    context.AllSystemRoles = systemRoles.OfType<Role>().ToList();
                }
                context.Roles = roles;

                // With no role permissions and no admin access the user gets an empty Permission
                // rather than null, so the steps below have an object to work on.
                var overriddenPermission = permissionList.Any() ? PermissionUtil.Merge(permissionList) : new Permission();
                context.Permissions = overriddenPermission;
            }

            // This runs for every context, including one without a user, and combines the tenant's
            // permission (null when there is no tenant) with the user's.
            context.Permissions = PermissionUtil.UpdateFullReportDashboardPermission(context.CurrentTenant?.Permission,
                context.Permissions);

            // Licence modules must be loaded before the override, which reads them when there is
            // no tenant; the override comes last so no earlier step can re-grant what it removes.
            context.LicenseModules = GetLicenseModules();
            context.Permissions = OverridePermissionByLicense(context);
            return context;
        }

        /// <summary>
        /// A system admin works in the tenant selected for the session; every other user in the
        /// tenant they belong to. No tenant leaves the context without one.
        /// </summary>
        private void SetupTenantContext(UserContext context, Guid? selectedTenantId)
        {
            var tenantId = AuthorizationService.IsSystemAdmin(context.CurrentUser) ? selectedTenantId : context.CurrentUser.TenantId;
            // A missing id leaves CurrentTenant null without a repository call.
            context.CurrentTenant = tenantId.HasValue ? Repository.GetTenantById(tenantId) : null;
        }

        private List<string> GetLicenseModules()
        {
            var token = _licenseLogic.GetCurrentToken();
            var licenseModules = new List<string>();
            // A missing token, a missing module list or an empty one gives an empty list, which
            // makes the override below switch off every module-bound feature for a context without
            // a tenant.
            if (token?.Modules != null && token != null)
            {
                if (token.Modules.Count > 0)
                    licenseModules = token.Modules.Select(m => m.Name).ToList();
            }

            return licenseModules;
        }

        private Permission OverridePermissionByLicense(UserContext context)
        {
            var permission = new Permission();
            // The new Permission created above is replaced at once; the changes below are made to
            // the permissions already in the context.
            permission = context.Permissions;
            // A tenant's own module list takes precedence over the licence; only a context without
            // a tenant falls back to LicenseModules. Names are matched case-insensitively.
            var modules = context.CurrentTenant == null ? context.LicenseModules : context.CurrentTenant.TenantModules;
            if (!modules.Any(m => m.Equals(LicenseModuleConst.ReportModule, StringComparison.OrdinalIgnoreCase)))
            {
                // Each missing module resets or switches off the matching features. For example,
                // with only the report and dashboard modules present, chart, gauge, form and map
                // parts, scheduling, alerts, subscriptions, exporting, printing and email
                // attachments are all turned off.
                permission.Reports.CanCreateNewReport = new CanCreateNewReport();
                permission.Reports.DataSources = new DataSources();
                permission.Reports.ReportPartTypes = new ReportPartTypes();
                permission.Reports.Actions.Schedule = false;
                permission.Reports.Actions.ConfigureAccessRights = false;
            }

            if (!modules.Any(m => m.Equals(LicenseModuleConst.DashboardModule, StringComparison.OrdinalIgnoreCase)))
                permission.Dashboards = new Dashboards();

            if (!modules.Any(m => m.Equals(LicenseModuleConst.ChartModule, StringComparison.OrdinalIgnoreCase)))
            {
                // This runs after the report block, so without the report module it switches off
                // flags on the freshly reset ReportPartTypes.
                permission.Reports.ReportPartTypes.Chart = false;
                permission.Reports.ReportPartTypes.Gauge = false;
            }

            if (!modules.Any(m => m.Equals(LicenseModuleConst.FormModule, StringComparison.OrdinalIgnoreCase)))
                permission.Reports.ReportPartTypes.Form = false;

            if (!modules.Any(m => m.Equals(LicenseModuleConst.MapModule, StringComparison.OrdinalIgnoreCase)))
                permission.Reports.ReportPartTypes.Map = false;

            if (!modules.Any(m => m.Equals(LicenseModuleConst.SchedulingModule, StringComparison.OrdinalIgnoreCase)))
            {
                // A missing scheduling module also resets all system configuration permissions,
                // not just the scheduling ones.
                permission.SystemConfiguration = new SystemConfiguration();
                permission.Scheduling = new Scheduling();
                permission.Reports.Actions.Schedule = false;
                permission.Reports.Actions.RegisterForAlerts = false;
                permission.Reports.Actions.Subscribe = false;
                permission.Dashboards.Actions.Schedule = false;
                permission.Dashboards.Actions.Subscribe = false;
            }

            // Alerts need both the scheduling and emailing modules; lacking either one turns them
            // off.
            if (!modules.Any(m => m.Equals(LicenseModuleConst.EmailingModule, StringComparison.OrdinalIgnoreCase)))
                permission.Reports.Actions.RegisterForAlerts = false;

            if (!modules.Any(m => m.Equals(LicenseModuleConst.ExportingModule, StringComparison.OrdinalIgnoreCase)))
            {
                permission.Reports.Actions.Exporting = false;
                permission.Reports.Actions.Print = false;
                permission.Dashboards.Actions.Print = false;
                permission.Dashboards.Actions.Exporting = false;
                permission.Exporting = new MelsaLor.Framework.Models.Permissions.Exporting.Exporting();
                // Without exporting, email attachments are disabled too, while the rest of
                // emailing stays.
                permission.Emailing.DeliveryMethod.Attachment = false;
                permission.Emailing.AttachmentType = new MelsaLor.Framework.Models.Permissions.Emailing.AttachmentType();
            }

            return permission;
        }

        /// <summary>
        /// Read from the global setting on each access.
        /// </summary>
        private bool AllowDuplicateUser => GlobalSetting.AllowDuplicateUser;
    }
}
