/*
 * Expands each workspace mapping into one copy per tenant attached to it, replacing the tenant
 * macros in each copy's target object with that tenant's unique name and display name. Tenant
 * details come from the workspace's tenant list, and a tenant missing from it gives empty strings.
 * The expanded list replaces the context's mappings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Utility;

namespace MelsaLor.Logic.CopyManagement.TokenMapping
{
    public class TenantTokenMappingActivity:TokenMappingActivity
    {
        private const string TENANT_ID_MACRO = "@TenantID";
        private const string TENANT_NAME_MACRO = "@TenantName";

        public override int Order
        {
            get { return 1000; }
        }

        public override void Execute(TokenMappingContext context)
        {
            // Stores the context in the base Context field before any work.
            base.Execute(context);

            if (context.WorkspaceInfo.WorkspaceMappings == null)
            {
                // With no mappings, context.Mappings is left as it was.
                return;
            }

            var mappings = context.WorkspaceInfo.WorkspaceMappings;
            var newMappings = new List<WorkspaceMappingDetail>();

            foreach (var workspaceMapping in mappings)
            {
                // A mapping with no tenants yields no copies and so drops out, e.g. mappings with
                // 3 and 0 tenants give 3 results.
                foreach (var wsTenant in workspaceMapping.WorkspaceMappingTenants)
                {
                    var newMapping = workspaceMapping.Clone();
                    // Each copy keeps only its own tenant, not the full list from the clone.
                    newMapping.WorkspaceMappingTenants = new List<MelsaLor.Framework.Models.DBStructure.WorkspaceMappingTenant>();

                    var tenantId = this.GetTenantUniqueName(context.WorkspaceInfo, wsTenant.TenantId) ?? string.Empty;
                    var tenantName = this.GetTenantName(context.WorkspaceInfo, wsTenant.TenantId) ?? string.Empty;

                    // The macro is matched literally and case-insensitively, so "Sales_@tenantid"
                    // with unique name "acme" becomes "Sales_acme".
                    newMapping.ToObject = Regex.Replace(newMapping.ToObject, Regex.Escape(TENANT_ID_MACRO), tenantId, RegexOptions.IgnoreCase);
                    newMapping.ToObject = Regex.Replace(newMapping.ToObject, Regex.Escape(TENANT_NAME_MACRO), tenantName, RegexOptions.IgnoreCase);
                    newMapping.WorkspaceMappingTenants.Add(new MelsaLor.Framework.Models.DBStructure.WorkspaceMappingTenant()
                    {
                        TenantId = wsTenant.TenantId
                    });
                    
                    newMappings.Add(newMapping);
                }
            }
           
            context.Mappings = newMappings;
        }

        private string GetTenantUniqueName(WorkspaceDetail workspace, Guid tenantId)
        {
            // Returns null when no tenant matches; with duplicate ids the first match wins.
            return workspace.WorkspaceTenants.Where(o => o.TenantId == tenantId).Select(m => m.TenantUniqueName).FirstOrDefault();
        }
        private string GetTenantName(WorkspaceDetail workspace, Guid tenantId)
        {
            return workspace.WorkspaceTenants.Where(o => o.TenantId == tenantId).Select(m => m.TenantName).FirstOrDefault();
        }
    }
}
