/*
 * Exposes access-right operations as HTTP routes that each hand off to the injected
 * IAccessRightLogic and return its result as JSON. GET routes turn a type segment into an
 * AccessRightType, while POST routes first bind the request body to a paged request or a
 * permission list. Every handler body runs inside the base module's ExecuteInMornitoringContext,
 * which receives a flag, the route parameters or bound request, and the work to run. Some results
 * go out through Response.AsJson, others through JsonUtcResult.CreateResponse with status OK.
 */
using System;
using System.Collections.Generic;
using Nancy;
using Nancy.ModelBinding;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.API.Helper;
using MelsaLor.Core.Factories;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;

namespace MelsaLor.API.Connection
{
    public class AccessRightModule : TelteraModule
    {
        /// <summary>
        /// Set once in the constructor and read by every route handler below.
        /// </summary>
        readonly IAccessRightLogic accessRightLogic;

        public AccessRightModule(IAccessRightLogic accessRightLogic,
                                IAuthorizationLogic authenticationLogic,
                                IUserLogic userLogic,
                                ITenantLogic tenantLogic,
                                IExtensibilityFactory extensibility)
                    : base(extensibility, authenticationLogic, userLogic, tenantLogic, "accessRight")
        {
            this.accessRightLogic = accessRightLogic;

            // The dynamic parameters are cast to object so this call binds statically, because a
            // lambda cannot be passed as an argument to a dynamically dispatched call.
            Get["/reportDashboard/{type}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                // Parsing ignores case, so "Dashboard" and "dashboard" give the same value. A name
                // that is not an AccessRightType member makes Enum.Parse throw before the logic is
                // reached.
                var type = (AccessRightType)Enum.Parse(typeof(AccessRightType), parameters.type, true);
                var accessRights = this.accessRightLogic.GetAccessRightsForReportDashboard(type);
                return Response.AsJson(accessRights);
            });

            Get["/authentication/{type}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                var type = (AccessRightType)Enum.Parse(typeof(AccessRightType), parameters.type, true);
                var accessRights = this.accessRightLogic.GetAccessRightsForAuthenticationSetup(type);
                return Response.AsJson(accessRights);
            });

            Post["/load"] = parameters =>
            {
                // Binding runs before the monitoring context so the bound request can be handed to
                // it as its second argument. A binding failure therefore happens outside that
                // context.
                var pagedRequest = this.Bind<AccessPagedRequest>();
                return ExecuteInMornitoringContext(false, pagedRequest, () =>
                {
                    var pagedResult = this.accessRightLogic.LoadAccesses(pagedRequest);
                    return JsonUtcResult.CreateResponse(pagedResult, HttpStatusCode.OK);
                });
            };

            Post["/validate"] = paramters =>
            {
                // The body is bound as a whole list of UserPermission entries, which is validated
                // in one call.
                var setupRequest = this.Bind<List<UserPermission>>();
                return ExecuteInMornitoringContext(true, setupRequest, () =>
                {
                    var result = this.accessRightLogic.ValidateAccessRights(setupRequest);
                    return Response.AsJson(result);
                });
            };

            Get["/loadAccessDefaults/{type}"] = parameters => ExecuteInMornitoringContext(true, (object)parameters, () =>
            {
                var type = (AccessRightType)Enum.Parse(typeof(AccessRightType), parameters.type, true);
                var defaultValue = this.accessRightLogic.LoadAccessRightDefaults(type);
                return JsonUtcResult.CreateResponse(defaultValue, HttpStatusCode.OK);
            });

            Post["/users"] = parameters =>
            {
                // This route and /roles bind the same RolePagedRequest shape and differ only in
                // which logic method they call.
                var pagedRequest = this.Bind<RolePagedRequest>();
                return ExecuteInMornitoringContext(false, pagedRequest, () =>
                {
                    var pagedResult = this.accessRightLogic.LoadSelectedUsers(pagedRequest);
                    return JsonUtcResult.CreateResponse(pagedResult, HttpStatusCode.OK);
                });
            };

            Post["/roles"] = parameters =>
            {
                var pagedRequest = this.Bind<RolePagedRequest>();
                return ExecuteInMornitoringContext(false, pagedRequest, () =>
                {
                    var pagedResult = this.accessRightLogic.LoadSelectedRoles(pagedRequest);
                    return JsonUtcResult.CreateResponse(pagedResult, HttpStatusCode.OK);
                });
            };
        }
    }
}
