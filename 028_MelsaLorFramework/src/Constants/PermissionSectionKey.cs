/*
 * Lists the lower-case keys that name each permission section. They cover system configuration,
 * the data, user, tenant and role setup areas, reports, dashboards, access, scheduling, emailing,
 * exporting and a systemwide section.
 */
namespace MelsaLor.Framework.Constants
{
    public class PermissionSectionKey
    {
        public const string SystemConfiguration = "systemconfiguration";
        public const string DataSetup = "datasetup";
        public const string UserSetup = "usersetup";
        public const string TenantSetup = "tenantsetup";
        public const string RoleSetup = "rolesetup";
        public const string Reports = "reports";
        public const string Dashboards = "dashboards";
        public const string Access = "access";
        public const string Scheduling = "scheduling";
        public const string Emailing = "emailing";
        public const string Exporting = "exporting";
        public const string Systemwide = "systemwide";
    }
}
