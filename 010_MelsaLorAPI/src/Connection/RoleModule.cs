/*
 * Exposes role management over HTTP under the /api/roles base path, turning each route into a call
 * on the injected role logic and sending the result back as JSON. Handlers read route segments,
 * query values, the Prefer header or a bound request body, then run their work inside
 * ExecuteInMornitoringContext. The role logic object is the only state the routes share.
 * Activation and deactivation both go through ProcessActiveOrDeactiveRole and differ only in the
 * flag they pass. Reads that return a full role or role list use JsonUtcResult, while several
 * other routes use Response.AsJson directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Constants;
using Nancy;
using Nancy.ModelBinding;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Permissions;

namespace MelsaLor.API.Connection
{
    public class RoleModule : TelteraModule
    {
        /// <summary>
        /// Set once in the constructor; every route handler below calls into it.
        /// </summary>
        private IRoleLogic roleLogic;

        /// <summary>
        /// All routes are registered here, so their paths are relative to /api/roles; for example,
        /// "/deactive/{id}" is served at /api/roles/deactive/{id}.
        /// </summary>
        public RoleModule(IRoleLogic roleLogic)
            : base("/api/roles")
        {
            this.roleLogic = roleLogic;

            this.Get("/deactive/{id}", parameters =>
                {
                    string id = parameters.id;
                    // The tenant comes from the query string and may be absent;
                    // ProcessActiveOrDeactiveRole turns an empty value into a null tenant.
                    string tenantId = Request.Query.tenantId;
                    return Response.AsJson(ProcessActiveOrDeactiveRole(id,tenantId,false));
                });

            this.Get("/reactive/{id}", parameters =>
            {
                string id = parameters.id;
                string tenantId = Request.Query.tenantId;
                return Response.AsJson(ProcessActiveOrDeactiveRole(id, tenantId, true));
            });

            this.Get("/delete/{id}", parameters =>
                {
                    // The route value is converted straight to a Guid, so a malformed id fails
                    // here before the delete runs.
                    Guid roleId = parameters.id;
                    return ExecuteInMornitoringContext(true, roleId, () => Response.AsJson(new OperationResult
                        {
                            Success = roleLogic.DeleteRole(roleId)
                        }));
                });

            this.Get("/{id}", parameters => ExecuteInMornitoringContext(false, null, () =>
                {
                    dynamic id = parameters.id;
                    // Guid.Parse throws on a malformed id, so unlike the assign and availabletypes
                    // routes there is no fallback to null.
                    Guid roleId = Guid.Parse(id);

                    Guid? tenantId = GetSelectedTenantAccessInfo();

                    var role = roleLogic.GetRoleById(roleId, tenantId);

                    var paramMinimal = Request.Headers["Prefer"];
                    // Minimal output is chosen only when one Prefer header entry equals
                    // return=minimal exactly, as in "Prefer: return=minimal".
                    var minimal = paramMinimal.Contains("return=minimal");
                    if (minimal && role != null)
                    {
                        var permission = role.Permission;
                        // Emptying the nested limit lists shrinks the response; this requires
                        // Permission, Access and Scheduling to be non-null on any role found,
                        // otherwise it throws.
                        permission.Access.AccessLimits.Value = new List<RoleDetail>();
                        permission.Scheduling.SchedulingLimits.Value = new List<RoleDetail>();
                        role.Permission = permission;
                        role.VisibleQuerySources = new List<QuerySource>();
                    }
                    return JsonUtcResult.CreateResponse(role);
                }));

            this.Get("", _ => ExecuteInMornitoringContext(false, null, () =>
            {
                // get role in the tenant that current use accessing
                Guid? tenantId = GetSelectedTenantAccessInfo();

                // The flag is true only when includeHashcode in the query equals true; a missing
                // or other value leaves the lighter list path below.
                bool includeHashcode = Request.Query != null && (Request.Query.includeHashcode == true);

                bool basicInfo = Request.Query != null && (Request.Query.basicInfo == true);

                if (includeHashcode)
                {
                    var roleList = roleLogic.GetRolesByTenant(tenantId);

                    // The two hashcodes are computed from the same full list that is returned, so
                    // they describe exactly the data in the response.
                    string roleHashcode = roleLogic.GetRoleHashcode(roleList);

                    string rolePermissionHashcode = roleLogic.GetRolePermissionHashcode(roleList);

                    return JsonUtcResult.CreateResponse(new
                    {
                        data = roleList,
                        roleHashcode,
                        rolePermissionHashcode
                    });
                }
                else
                {
                    // This path returns roles without permissions, and basicInfo is passed on to
                    // the role logic to shape the list further.
                    var roleList = roleLogic.GetRolesByTenantWithoutPermission(tenantId, basicInfo);

                    return Response.AsJson(roleList);
                }
            }));

            this.Post("", _ =>
            {
                // The body is bound before the monitoring context runs, so the bound role can be
                // handed to it as its second argument.
                var role = this.Bind<RoleDetail>(); 
                var paramMinimal = Request.Headers["Prefer"];
                var minimal = paramMinimal.Contains("return=minimal");
                return ExecuteInMornitoringContext(true, role, () =>
                {
                    var result = roleLogic.SaveRole(role);
                    // Same trimming as the GET by id route, applied to the saved role only when a
                    // result came back.
                    if (minimal && result != null)
                    {
                        var permission = result.Permission;
                        permission.Access.AccessLimits.Value = new List<RoleDetail>();
                        permission.Scheduling.SchedulingLimits.Value = new List<RoleDetail>();
                        result.Permission = permission;
                        result.VisibleQuerySources = new List<QuerySource>();
                    }
                    // Status mirrors whether SaveRole returned a role, so a null result gives
                    // status false with a null role.
                    return JsonUtcResult.CreateResponse(new
                    {
                        status = result != null,
                        role = result
                    });
                });
            });

            this.Get("/assign/{id}", parameters => ExecuteInMornitoringContext(false, null, () =>
            {
                string id = parameters.id;

                Guid? tenantId = null;
                Guid guidId;
                // A missing or non-GUID id leaves the tenant null; for example /assign/abc asks
                // for roles with a null tenant.
                if (!string.IsNullOrEmpty(id) && Guid.TryParse(id, out guidId))
                    tenantId = guidId;

                var roleList = roleLogic.GetRolesByTenant(tenantId);

                return JsonUtcResult.CreateResponse(roleList);
            }));

            this.Get("/availabletypes/{id}", parameters => ExecuteInMornitoringContext(false, null, () =>
            {
                string id = parameters.id;

                Guid? roleId = null;
                Guid guid;
                if (!string.IsNullOrEmpty(id) && Guid.TryParse(id, out guid))
                    roleId = guid;

                var availabletype = this.Request.Query.type;

                // Enum.Parse ignores case, so type=role matches AvailableRoleType.Role; a missing
                // or unknown type makes it throw.
                AvailableRoleType availableRoleType = (AvailableRoleType)Enum.Parse(typeof(AvailableRoleType), availabletype, true);

                var result = roleLogic.GetAvailableRolesForRoleSetup(roleId, availableRoleType);

                return Response.AsJson(result);
            }));

            this.Get("/categories/{id}", parameters => ExecuteInMornitoringContext(false, null, () =>
            {
                string id = parameters.id;

                Guid? roleId = null;
                Guid guid;
                if (!string.IsNullOrEmpty(id) && Guid.TryParse(id, out guid))
                    roleId = guid;

                var availableType = this.Request.Query.type;

                // Same case-insensitive parsing as the availabletypes route, but against the
                // category enum.
                AvailableCategoryType availableCatType = (AvailableCategoryType)Enum.Parse(typeof(AvailableCategoryType), availableType, true);

                var result = roleLogic.GetAvailableReportDashboardCategories(roleId, availableCatType);

                return Response.AsJson(result);
            }));

            this.Post("categories/paged", _ =>
            {
                CategoryPagedRequest pagedRequest = this.Bind();

                // The paged variant takes the whole bound request instead of a role id and
                // category type.
                return ExecuteInMornitoringContext(true, pagedRequest, () => JsonUtcResult.CreateResponse(roleLogic.GetAvailableReportDashboardCategories(pagedRequest)));
            });

            this.Post("sharing/alloweds/{all?}", _ => ExecuteInMornitoringContext(false, null, () =>
                {
                    var param = this.Bind<SharingRoleUserParameter>();

                    // The optional trailing segment in the route is not read here; both forms bind
                    // the same body parameter.
                    var result = roleLogic.GetAllowedSharingRolesForAccess(param);

                    return JsonUtcResult.CreateResponse(result);
                }));

            this.Post("sharing/paged", _ => ExecuteInMornitoringContext(false, null, () =>
                {
                    var param = this.Bind<SharingRoleUserParameter>();

                    var sharingListResult = roleLogic.GetAllowedSharingRolesForAccessWithPaging(param);

                    return JsonUtcResult.CreateResponse(sharingListResult);
                }));

            this.Post("external", parameter => ExecuteInMornitoringContext(true, null, () =>
                {
                    var roleDetail = this.Bind<RoleDetail>();
                    var role = roleLogic.SaveExternalRole(roleDetail);

                    // Only whether a role was saved is returned, not the role itself.
                    return JsonUtcResult.CreateResponse(role != null);
                }));

            this.Post("partialcurrentroles", parameter => ExecuteInMornitoringContext(true, null, () =>
            {
                var param = this.Bind<RolePagedRequest>();

                // This route and user/availables share the same logic call and differ only in the
                // role type passed.
                var result = roleLogic.GetPartialCurrentRoles(param, AvailableRoleType.Role);

                return JsonUtcResult.CreateResponse(result);
            }));
            
            this.Post("user/availables", parameter => ExecuteInMornitoringContext(true, null, () =>
            {   
                var param = this.Bind<RolePagedRequest>();
                var result = roleLogic.GetPartialCurrentRoles(param, AvailableRoleType.User);

                return JsonUtcResult.CreateResponse(result);
            }));
            
            
            Post("datamodelaccess/paged", _ =>
            {
                var request = this.Bind<DataModelAccessPagedRequest>();

                return ExecuteInMornitoringContext(false, request, () =>
                {
                    var options = new Dictionary<string, object>();
                    // The role logic fills the options dictionary as a side channel; the five keys
                    // read below must be present after this call, or the dictionary indexer
                    // throws.
                    var res = roleLogic.LoadPartialDataModelAccess(request, options);

                    var result = new
                    {
                        datamodelitems = res,
                        TotalItems = options["TotalItems"],
                        NumOfChilds = options["NumOfChilds"],
                        NumOfCheckedChilds = options["NumOfCheckedChilds"],
                        Indeterminate = options["Indeterminate"],
                        IsLastLeaf = options["IsLastLeaf"]
                    };

                    return JsonUtcResult.CreateResponse(result);
                });
            });

        }

        /// <summary>
        /// Shared by the deactive and reactive routes; active is false for deactivation and true
        /// for reactivation.
        /// </summary>
        private OperationResult ProcessActiveOrDeactiveRole(string roleId, string tenantId, bool active)
        {
            return ExecuteInMornitoringContext(true, roleId, () =>
            {
                var result = new OperationResult();

                // Only Id, Active and TenantId are set, so the update receives just the activation
                // change. Guid.Parse throws on a malformed role id or a non-empty malformed tenant
                // id, while an empty tenant id becomes null.
                var changes = new Role()
                    {
                        Id = Guid.Parse(roleId),
                        Active = active,
                        TenantId = !string.IsNullOrEmpty(tenantId) ? Guid.Parse(tenantId) : null
                    };

                // Success reflects the boolean from the update call; the OperationResult is
                // otherwise left at its defaults.
                result.Success = roleLogic.UpdateRoleActivationStatus(changes);

                return result;
            });
        }

    }
}
