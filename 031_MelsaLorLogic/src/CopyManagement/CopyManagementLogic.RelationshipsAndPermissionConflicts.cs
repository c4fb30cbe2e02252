/*
 * Copies query-source relationships and tenant permissions from a source workspace to each
 * destination tenant, and reports which destination tenants conflict with the source before a
 * copy. The relationship copy works out the source-to-destination query source ids per tenant,
 * clears the relationships already on those destination sources, then inserts remapped clones as
 * one batch per tenant. The public detect methods demand system admin permission and return an
 * empty list when their copy flag is off. CopyTenantPermissions has no admin check of its own and
 * writes only tenants that differ from the source and are switched on in the option map.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Permissions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using MelsaLor.Logging;
using System.Security;
using MelsaLor.SystemRepository;
using System.Dynamic;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        /// <summary>
        /// Source relationships are read once and reused for every tenant. Each tenant gathers its
        /// remapped clones across all of its mapping details and inserts them together, so a failed
        /// insert, being rethrown, stops the loop before the remaining tenants.
        /// </summary>
        private void CopyWorkspaceRelationships(WorkspaceDetail workspace)
        {
            var sourceJoins = GetRelationshipsByConnections(workspace.SourceConnections);
            var workspaceMappingDetails = ReplaceTokenMapping(workspace);
            for (var index = 0; index < workspace.WorkspaceTenants.Count; index++)
            {
                var destinationId = workspace.WorkspaceTenants[index];
                var destinationJoin = new List<Relationship>();
                var workspaceMappingDetail =
                    workspaceMappingDetails.Where(
                        c => c.TenantId == destinationId.TenantId).ToList();
                foreach (var mappingDetail in workspaceMappingDetail)
                {
                    var result = CopyManagementUtil.GetMappings(workspace.SourceConnections,
                        destinationId.DestinationConnections, mappingDetail, extensibility);
                    // Keys of sourceToDestionMapping are source query source ids used to remap
                    // joins, while keys of destinationToSourceMapping are destination ids used
                    // below to find the relationships to clear.
                    Dictionary<Guid, Guid> sourceToDestionMapping = result.UniqueConnectionsIdsMappings;
                    Dictionary<Guid, Guid> destinationToSourceMapping = result.DestinationToSourceIdsMappings;

                    // A mapping detail that maps nothing deletes nothing and adds no joins.
                    if (!sourceToDestionMapping.Keys.Any() && !destinationToSourceMapping.Keys.Any()) continue;

                    var querySources =
                        destinationToSourceMapping.Select(c => c.Key)
                            .ToList()
                            .Select(c => new QuerySource
                            {
                                Id = c
                            })
                            .ToList();

                    // Relationships already attached to the mapped destination query sources are
                    // removed before the copies are added, so running the copy again replaces them
                    // instead of adding duplicates.
                    var relativeRelationships = GetRelationshipsByConnections(querySources);

                    Repository.DeleteRelationship(relativeRelationships.Select(r => r.Id).ToList());

                    // Select relationships to copy
                    var joins =
                        sourceJoins.Where(
                            r => sourceToDestionMapping.ContainsKey(r.JoinQuerySourceId) &&
                                sourceToDestionMapping.ContainsKey(r.ForeignQuerySourceId))
                            .ToList();

                    joins.ForEach(join =>
                    {
                        // The ids are rewritten on a clone, so the shared sourceJoins entries keep
                        // their source ids for the next tenant.
                        var newJoin = (Relationship)join.Clone();
                        newJoin.JoinQuerySourceId = sourceToDestionMapping[join.JoinQuerySourceId];
                        newJoin.ForeignQuerySourceId = sourceToDestionMapping[join.ForeignQuerySourceId];
                        destinationJoin.Add(newJoin);
                    });
                }

                try
                {
                    // The deletes above run once per mapping detail, but this insert runs once per
                    // tenant, together with each relationship's RelationshipKeyJoins. It is
                    // reached even when every mapping detail was skipped and the list is empty.
                    Repository.Insert<Relationship, RelationshipKeyJoin>(destinationJoin, c => c.RelationshipKeyJoins);
                }
                catch (TelteraModelException imex)
                {
                    // The failing relationship is not named, so each message goes on every
                    // relationship of this tenant's batch.
                    imex.Messages.ForEach(r => destinationJoin.ForEach(j => j.InvalidMessage += r.Messages[0] + "\r\n"));
                    // Rethrowing keeps the original stack and ends the tenant loop, leaving the
                    // InvalidMessage text on this tenant's relationships.
                    throw;
                }

            }
        }

        /// <summary>
        /// Reports each destination tenant whose settings hash fails IsNotNullAndEquals against the
        /// source hash. A tenant with a null TenantId is reported as Guid.Empty.
        /// </summary>
        public List<Guid> DetectConflictingAdvancedSettings(WorkspaceDetail workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var instanceTenantIds = new List<Guid>();
            if (!workspace.CopyAdvancedSettings) return instanceTenantIds;

            var sourceId = ComputeSettingsHash(workspace.SourceId);

            foreach (var tenant in workspace.WorkspaceTenants)
            {
                var destinationId = ComputeSettingsHash(tenant.TenantId);
                if (!sourceId.IsNotNullAndEquals(destinationId))
                {
                    instanceTenantIds.Add(tenant.TenantId.GetValueOrDefault());
                }
            }
            return instanceTenantIds;
        }

        /// <summary>
        /// The source tenant is loaded once, and each destination whose Permission
        /// ArePermissionsEqual rejects is reported. Unlike the advanced settings check, a null or
        /// empty SourceId also gives an empty list.
        /// </summary>
        public List<Guid> DetectConflictingTenantPermissions(WorkspaceDetail workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var instanceTenantIds = new List<Guid>();
            if (workspace.SourceId.GetValueOrDefault() == Guid.Empty || !workspace.CopyTenantPermissions) return instanceTenantIds;

            var sourceTenant = tenantLogic.GetTenantById(workspace.SourceId);
            foreach (var tenant in workspace.WorkspaceTenants)
            {
                var destinationTenant = tenantLogic.GetTenantById(tenant.TenantId);
                if (!ArePermissionsEqual(sourceTenant.Permission, destinationTenant.Permission))
                {
                    instanceTenantIds.Add(tenant.TenantId.GetValueOrDefault());
                }
            }
            return instanceTenantIds;
        }

        /// <summary>
        /// Uses the same guard as DetectConflictingTenantPermissions. Destination permissions are
        /// merged with the source's, not overwritten, through MergePermissionLimits.
        /// </summary>
        protected void CopyTenantPermissions(WorkspaceDetail workspace)
        {
            if (workspace.SourceId.GetValueOrDefault() == Guid.Empty || !workspace.CopyTenantPermissions) return;

            var sourceTenant = tenantLogic.GetTenantById(workspace.SourceId);
            var instanceTenants = new List<Tenants>();
            foreach (var tenant in workspace.WorkspaceTenants)
            {
                var destinationTenant = tenantLogic.GetTenantById(tenant.TenantId);

                // Ignore copy permission to exactly workspace with correspondent permission
                if (ArePermissionsEqual(sourceTenant.Permission, destinationTenant.Permission))
                {
                    continue;
                }

                // ContainsKey is checked first, so tenants absent from the option map are skipped
                // instead of raising KeyNotFoundException. For example, the map {A: true, B:
                // false} merges only A, while B and an unlisted tenant C keep their permissions.
                if (workspace.CopyTenantPermissionOption.ContainsKey(tenant.TenantId.GetValueOrDefault()) &&
                        workspace.CopyTenantPermissionOption[tenant.TenantId.GetValueOrDefault()])
                {
                    destinationTenant.Permission = MergePermissionLimits(sourceTenant.Permission, destinationTenant.Permission);
                    instanceTenants.Add(destinationTenant);
                }
            }
            // Saving waits until every tenant has been loaded and merged, so a lookup failure
            // inside the loop writes nothing.
            instanceTenants.ForEach(SaveTenantRecord);
        }

        /// <summary>
        /// Reports, per destination tenant, the roles chosen in CopiedRolePermission that already
        /// exist there by name. Each entry is an ExpandoObject with DestinationTenantId,
        /// DestinationTenantName and SourceDestinationMapping, and the last holds DestinationRoleId
        /// and DestinationRoleName records.
        /// </summary>
        public List<object> DetectConflictingRolePermission(WorkspaceDetail workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var result = new List<object>();
            if (workspace.SourceId.GetValueOrDefault() == Guid.Empty || (!workspace.CopyRolePermission || !workspace.CopiedRolePermission.Any()))
                return result;

            var sourceRoles = roleLogic.GetRolesByTenant(workspace.SourceId);
            foreach (var workspaceTenantDetail in workspace.WorkspaceTenants)
            {
                var destinationRoles = roleLogic.GetRolesByTenant(workspaceTenantDetail.TenantId);
                var roleResult = new List<object>();
                foreach (var sourceRole in sourceRoles)
                {
                    var isCopyRole = workspace.CopiedRolePermission.Any(r => r == sourceRole.Id);
                    // Roles match by string Equals on Name, which is case-sensitive. When several
                    // destination roles share a name, the first one returned is used.
                    var destinationRole = destinationRoles.FirstOrDefault(d => d.Name.Equals(sourceRole.Name));

                    if (isCopyRole && destinationRole != null)
                    {
                        dynamic roleRec = new ExpandoObject();
                        roleRec.DestinationRoleId = destinationRole.Id;
                        roleRec.DestinationRoleName = destinationRole.Name;
                        roleResult.Add(roleRec);
                    }
                }
                // Tenants with no matching role are left out of the result.
                if (!roleResult.Any()) continue;
                dynamic rec = new ExpandoObject();
                rec.DestinationTenantId = workspaceTenantDetail.TenantId;
                rec.DestinationTenantName = workspaceTenantDetail.TenantName;
                rec.SourceDestinationMapping = roleResult;
                result.Add(rec);
            }
            return result;
        }
    }
}
