/*
 * Exposes a Nancy HTTP API for tenants: listing, lookup, save, delete, activation toggling,
 * category lookup and paged role queries. Each route binds or parses its input, then hands the
 * work as a lambda to ExecuteInMornitoringContext. Inside that lambda the route calls the injected
 * tenant logic and serializes the result. The lookup and save routes share a "Prefer:
 * return=minimal" convention that empties the role limit lists before the entity is returned.
 */
using MelsaLor.API.Helper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using Nancy;
using Nancy.ModelBinding;
using System;
using System.Collections.Generic;
using System.Linq;
using DBStructure = MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.API.Tenant
{
    public class TenantModule : TelteraModule
    {
        private readonly MelsaLor.Logic.Tenant.ITenantLogic tenantLogic;

        /// <summary>
        /// All routes are registered in the constructor, and each one reads tenantLogic when it
        /// runs, so the injected logic must be set before any request arrives.
        /// </summary>
        public TenantModule(MelsaLor.Logic.Tenant.ITenantLogic tenantLogicParam)
        {
            this.tenantLogic = tenantLogicParam;

            Get["api/current-tenants"] = parameters =>
            {
                return ExecuteInMornitoringContext(false, null, () =>
                {
                    var tenants = tenantLogic.GetAllTenants();

                    return Response.AsJson(tenants);
                });
            };

            Get["api/tenant/*-{id}"] = parameters =>
            {
                string tenantId = parameters.id;
                // An empty id becomes null and is passed on to GetTenantById; a non-empty id that
                // is not a Guid makes Guid.Parse throw before the monitoring context is entered.
                Guid? tenant = !string.IsNullOrEmpty(tenantId) ? Guid.Parse(tenantId) : null;
                // Headers["Prefer"] yields the header's values, and LINQ Contains needs one of
                // them to equal "return=minimal" exactly.
                bool minimal = Request.Headers["Prefer"].Contains("return=minimal");

                return ExecuteInMornitoringContext(false, tenant, () =>
                {
                    var tenantEntity = tenantLogic.GetTenantById(tenant);
                    // The null check matters because the tenant may not exist; without it a
                    // minimal request for an unknown id would fail on the Permission access.
                    if (minimal && tenantEntity != null)
                    {
                        var permission = tenantEntity.Permission;
                        // Only the access and scheduling role limit lists are replaced with empty
                        // lists, which keeps the payload small. The rest of Permission is returned
                        // unchanged and then written back through the setter.
                        permission.Access.AccessLimits.Value = new List<DBStructure.RoleDetail>();
                        permission.Scheduling.SchedulingLimits.Value = new List<DBStructure.RoleDetail>();
                        tenantEntity.Permission = permission;
                    }
                    return JsonUtcResult.CreateResponse(tenantEntity);
                });
            };

            Put["api/tenant"] = _ =>
            {
                var param = this.Bind<Tenants>();
                bool minimal = Request.Headers["Prefer"].Contains("return=minimal");

                return ExecuteInMornitoringContext(true, param, () =>
                {
                    // Unlike the GET route, the saved tenant comes back wrapped as { Success =
                    // true, Result = tenant }.
                    var tenant = tenantLogic.SaveTenant(param, true);
                    if (minimal && tenant != null)
                    {
                        var permission = tenant.Permission;
                        permission.Access.AccessLimits.Value = new List<DBStructure.RoleDetail>();
                        permission.Scheduling.SchedulingLimits.Value = new List<DBStructure.RoleDetail>();
                        tenant.Permission = permission;
                    }
                    return JsonUtcResult.CreateResponse(new { Success = true, Result = tenant });
                });
            };

            Delete["api/tenant/{id}"] = parameters =>
            {
                string tenant = parameters.id;
                Guid tenantId;
                // The TryParse result is not checked, so an unparsable id leaves tenantId as
                // Guid.Empty, and that is the value DeleteTenant receives.
                Guid.TryParse(tenant, out tenantId);

                return ExecuteInMornitoringContext(false, tenantId, () =>
                {
                    return Response.AsJson(new OperationResult { Success = tenantLogic.DeleteTenant(tenantId) });
                });
            };

            Post["api/active/{id}"] = parameters =>
            {
                // The id comes from the {id} segment of these routes; Guid.Parse in
                // ProcessActiveOrDeactiveTenant throws on anything that is not a Guid.
                string tenantId = parameters.id;
                return Response.AsJson(ProcessActiveOrDeactiveTenant(tenantId ,true));
            };

            Post["api/deactive/{id}"] = parameters =>
            {
                string tenantId = parameters.id;
                return Response.AsJson(ProcessActiveOrDeactiveTenant(tenantId, false));
            };

            Get["api/active/current-tenants"] = parameters =>
            {
                return ExecuteInMornitoringContext(false, null, () =>
                {
                    var tenants = tenantLogic.GetTenantByActivationStatus(true);

                    return Response.AsJson(tenants);
                });
            };

            Get["api/available-report-dashboard-categories/*-{type}"] = parameters =>
            {
                return ExecuteInMornitoringContext(false, null, () =>
                {
                    // Parsing ignores case and runs inside the monitoring context. Unknown names
                    // throw, and numeric strings are accepted as well.
                    AvailableCategoryType ct = (AvailableCategoryType)Enum.Parse(typeof(AvailableCategoryType), parameters.type, true);
                    var categories = tenantLogic.GetAvailableReportDashboardCategories(ct);
                    return Response.AsJson(categories);
                });
            };

            Post["/save-external-tenant"] = parameter =>
            {
                var tenant = this.Bind<Tenants>();
                return ExecuteInMornitoringContext(true, null, () =>
                {
                    tenantLogic.SaveExternalTenant(tenant);
                    return JsonUtcResult.CreateResponse(true);
                });
            };

            Get["api/tenant-list"] = parameters =>
            {
                return ExecuteInMornitoringContext (false, null, () =>
                {
                    // Only six fields are projected, so the response never carries the rest of
                    // each tenant.
                    var result = tenantLogic.GetAllTenantsWithBasicInfos().Select(x => new { x.Id, x.TenantID, x.Name, x.Active, x.Description, x.TenantModules }).ToList();

                    return JsonUtcResult.CreateResponse(result);
                });
            };

            Get["api/tenants-with-names-only"] = parameters =>
            {
                return ExecuteInMornitoringContext (false, null, () =>
                {
                    // Only Id, TenantID and Name are projected, giving the lightest tenant list of
                    // these routes.
                    var result = tenantLogic.GetAllTenantsWithNamesOnly().Select(x => new { x.Id, x.TenantID, x.Name }).ToList();

                    return JsonUtcResult.CreateResponse(result);
                });
            };

			Post["api/partial-roles"] = parameter =>
			{
				var param = this.Bind<RolePagedRequest>();

                return ExecuteInMornitoringContext(true, null, () =>
                {
					// This route and api/partial-roles-sc bind the same paged request and differ
					// only in the role type passed: access form permits here, scheduled report
					// form permits there.
					var result = tenantLogic.GetPartialCurrentRoles(param, AvailableRoleType.AccessFormPermits);
					return JsonUtcResult.CreateResponse(result);
                });
			};

			Post["api/partial-roles-sc"] = parameter =>
			{
				var param = this.Bind<RolePagedRequest>();

                return ExecuteInMornitoringContext(true, null, () =>
                {
					var result = tenantLogic.GetPartialCurrentRoles(param, AvailableRoleType.ScheduledReportFormPermits);
					return JsonUtcResult.CreateResponse(result);
                });
			};
        }

        /// <summary>
        /// Serves both activation routes. It builds a Tenants carrying only Id and the wanted
        /// Active flag and passes it to UpdateTenantActivationStatus. Whatever that call returns
        /// becomes OperationResult.Success, which the routes serialize as JSON.
        /// </summary>
        private OperationResult ProcessActiveOrDeactiveTenant(string tenantId, bool active)
        {
            return ExecuteInMornitoringContext(true, tenantId, () =>
            {
                var operationResult = new OperationResult();
                // Parsing happens inside the lambda, so a malformed id throws within the
                // monitoring context rather than in the route handler.
                var tenant = new Tenants{Id = Guid.Parse(tenantId), Active = active};

                operationResult.Success = tenantLogic.UpdateTenantActivationStatus(tenant);
                return operationResult;
            });
        }
    }
}
