using System;
using System.Linq;
using MelsaLor.API.ReportDesigner;
using MelsaLor.Logic.Contracts;
using Nancy;

namespace MelsaLor.API.Helper
{
    /// <summary>
    /// The tenant a report route works on: the tenant the route names, else the one the caller
    /// has selected (the current_tenant header). No tenant means the system's own.
    /// </summary>
    public class UserPermissionModel
    {
        public Guid? TenantID { get; set; }

        public static UserPermissionModel GetUserPermission(IFusionLogic fusionLogic, NancyContext context, object tenantId = null, bool useSelectedTenant = true)
        {
            Guid? tenant = ReportModule.ParseGuid(tenantId == null ? null : tenantId.ToString());
            if (tenant == null && useSelectedTenant && context != null && context.Request != null)
            {
                tenant = ReportModule.ParseGuid(context.Request.Headers["current_tenant"].FirstOrDefault());
            }
            return new UserPermissionModel { TenantID = tenant };
        }
    }
}
