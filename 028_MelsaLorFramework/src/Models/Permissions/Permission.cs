using MelsaLor.Framework.Models.Permissions.Access;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Permissions.Emailing;
using MelsaLor.Framework.Models.Permissions.Exporting;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using MelsaLor.Framework.Models.Permissions.Scheduling;
using MelsaLor.Framework.Models.Permissions.SystemConfiguration;
using MelsaLor.Framework.Models.Permissions.Systemwide;
using MelsaLor.Framework.Models.Permissions.TenantSetup;
using MelsaLor.Framework.Models.Permissions.UserSetup;

namespace MelsaLor.Framework.Models.Permissions
{
    /// <summary>
    /// The rights of a tenant or role, one section a group; the constructor creates every section,
    /// so callers read nested settings without null checks.
    /// </summary>
    public class Permission
    {
        public Permission()
        {
            DataSetup = new DataSetup.DataSetup();
            UserSetup = new UserSetup.UserSetup();
            TenantSetup = new TenantSetup.TenantSetup();
            RoleSetup = new RoleSetup.RoleSetup();
            Reports = new Reports.Reports();
            Dashboards = new Dashboards.Dashboards();
            Access = new Access.Access();
            Scheduling = new Scheduling.Scheduling();
            Emailing = new Emailing.Emailing();
            Exporting = new Exporting.Exporting();
            Systemwide = new Systemwide.Systemwide();
            SystemConfiguration = new SystemConfiguration.SystemConfiguration();
        }

        public bool SystemAdmin { get; set; }
        public bool FullReportAndDashboardAccess { get; set; }
        public DataSetup.DataSetup DataSetup { get; set; }
        public UserSetup.UserSetup UserSetup { get; set; }
        public TenantSetup.TenantSetup TenantSetup { get; set; }
        public RoleSetup.RoleSetup RoleSetup { get; set; }
        public Reports.Reports Reports { get; set; }
        public Dashboards.Dashboards Dashboards { get; set; }
        public Access.Access Access { get; set; }
        public Scheduling.Scheduling Scheduling { get; set; }
        public Emailing.Emailing Emailing { get; set; }
        public Exporting.Exporting Exporting { get; set; }
        public Systemwide.Systemwide Systemwide { get; set; }
        public SystemConfiguration.SystemConfiguration SystemConfiguration { get; set; }
        /// <summary>The access-limit tree a client posts with the role: checked role nodes with their users.</summary>
        public System.Collections.Generic.List<RoleVirtualNode> AccessLimitsTree { get; set; }
        /// <summary>Whether this permission set satisfies the expression.</summary>
        public bool HasPermission(System.Linq.Expressions.Expression<System.Func<Permission, bool>> exp) => exp.Compile()(this);
        /// <summary>The value under a dotted property path, such as "Reports.Actions.Email", as text; empty when the path is not found.</summary>
        public string GetValueByKey(string key)
        {
            object value = this;
            foreach (var name in (key ?? string.Empty).Split('.'))
            {
                var property = value?.GetType().GetProperty(name);
                value = property?.GetValue(value);
            }
            return value?.ToString() ?? string.Empty;
        }
    }
}
