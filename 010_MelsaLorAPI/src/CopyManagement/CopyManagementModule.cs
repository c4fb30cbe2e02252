/*
 * Exposes HTTP routes for managing copy workspaces and for a copy console that validates and
 * copies reports and dashboards between tenants, passing the name copyManagement to the base
 * module. Each handler first turns route parameters or the request body into typed input. It then
 * runs one or two logic calls inside ExecuteInMornitoringContext, passing true and that input, and
 * wraps the result with JsonUtcResult.CreateResponse and status 200. Workspace routes go to the
 * copy management logic, with the connection logic used to load source connections. Console routes
 * go to the copy console logic, except the listusingfield route.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.API.Helper;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Tenant;
using Nancy;
using Nancy.Extensions;
using Nancy.ModelBinding;
using MelsaLor.Framework.Models.CopyConsole;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Contracts;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Paging;
using Category = MelsaLor.Framework.Models.Category;
using MelsaLor.Framework.Models.Contexts;
using Newtonsoft.Json;
using MelsaLor.Framework.Converters;

namespace MelsaLor.API.CopyManagement
{
    // Inside the namespace, so that it comes before the namespace MelsaLor.API.Connection.
    using Connection = MelsaLor.Framework.Models.Connection;

    /// <summary>
    /// A Nancy module whose whole behaviour is the set of route handlers registered in its
    /// constructor; it keeps no per-request state of its own beyond the injected logic services.
    /// </summary>
    public class CopyManagementModule: TelteraModule
    {
        // Handle all logic which about workspace.
        private readonly ICopyManagementLogic copyManagementLogic;
        // Handle all logic of copying report or dashboard from source to destinations.
        private readonly ICopyConsoleLogic copyConsoleLogic;
        // Handle logic related to connection
        private readonly IConnectionLogic connectionLogic;
        
        /// <summary>
        /// Stores the injected logic services and registers every route; the handlers are lambdas
        /// that run later, once per matching request, and read the stored fields through this at
        /// that time.
        /// </summary>
        public CopyManagementModule(
            ICopyConsoleLogic copyConsoleLogic,
            ICopyManagementLogic copyManagementLogic,
            IConnectionLogic connectionLogic,
            IExtensibilityFactory extensibility,
            IAuthorizationLogic authenticationLogic,
            ITenantLogic tenantLogic,
            IUserLogic userLogic,
            IReportDesignerLogic reportLogic)
            : base(extensibility, authenticationLogic, userLogic, tenantLogic, "copyManagement")
        {
            // These assignments come before any request can reach a handler, so every lambda below
            // sees the injected services rather than null.
            this.copyManagementLogic = copyManagementLogic;
            this.connectionLogic = connectionLogic;
            this.copyConsoleLogic = copyConsoleLogic;

            // Workspace
            Get["/workspace/{workspaceId?}"] = parameters =>
            {
                // Parsing happens before the monitoring context is entered, so a malformed id
                // makes Guid.Parse throw a FormatException outside that context.
                Guid workspaceId = Guid.Parse(parameters.workspaceId);
                return this.ExecuteInMornitoringContext(true, workspaceId, () =>
                {
                    return JsonUtcResult.CreateResponse(this.copyManagementLogic.GetWorkspace(workspaceId), HttpStatusCode.OK);
                });
            };
            // Casting parameters to object keeps the call statically bound; with a dynamic
            // argument the call would be dispatched dynamically, and C# does not allow a lambda to
            // be passed to such a call. Here, unlike the single workspace route, parsing runs
            // inside the context.
            Get["/workspaces/{tenantId}/{onlyMyWorkspace?false}"] = parameters => this.ExecuteInMornitoringContext(true, (object)parameters, () =>
            {
                // The tenant id is null when the segment is missing or is the literal text null in
                // any letter case, so /workspaces/NULL/true lists workspaces without a tenant
                // filter; any other text goes through Guid.Parse and throws if it is not a Guid.
                Guid? tenantId = parameters.tenantId != null && !parameters.tenantId.Value.Equals("null", StringComparison.OrdinalIgnoreCase) ? Guid.Parse(parameters.tenantId.Value) : null;
                // The route gives this segment the default text false. bool.Parse accepts true or
                // false in any letter case and throws a FormatException for anything else, such as
                // 1 or yes.
                bool onlyMyWorkspace = bool.Parse(parameters.onlyMyWorkspace);
                // The current user's id is passed as a string so that the logic can narrow the
                // list to that user's workspaces when onlyMyWorkspace is true.
                List<Workspace> workspaces = this.copyManagementLogic.GetWorkspaces(tenantId, UserContext.Current.CurrentUser.Id.ToString(), onlyMyWorkspace);
                return JsonUtcResult.CreateResponse(workspaces, HttpStatusCode.OK);
            });
            Post["/workspace/validateName"] = parameters =>
            {
                // The body binds to a Workspace, and the response is a bare boolean, not an object
                // with named properties.
                var workspace = this.Bind<Workspace>();
                return this.ExecuteInMornitoringContext(true, workspace, () =>
                {
                    bool isValidName = this.copyManagementLogic.ValidateWorkspaceName(workspace);
                    return JsonUtcResult.CreateResponse(isValidName, HttpStatusCode.OK);
                });
            };
            Post["/"] = parameters =>
            {
                // The anonymous template sets the expected body shape: a Workspace property and a
                // SelectedSources list. The typed null casts only give those properties their
                // types. The copy and validate routes below bind the same shape.
                var param = this.BindAnonymous(new { Workspace = (WorkspaceDetail)null, SelectedSources = (List<Connection>)null });
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    WorkspaceDetail workspaceDetail = this.copyManagementLogic.SaveWorkspace(param.Workspace, param.SelectedSources);
                    return JsonUtcResult.CreateResponse(workspaceDetail, HttpStatusCode.OK);
                });
            };
            Delete["/workspace/{workspaceId}"] = parameters =>
            {
                Guid workspaceId = Guid.Parse(parameters.workspaceId);
                return this.ExecuteInMornitoringContext(true, workspaceId, () =>
                {
                    return JsonUtcResult.CreateResponse(this.copyManagementLogic.DeleteWorkspace(workspaceId), HttpStatusCode.OK);
                });
            };
            Post["/copy"] = parameters =>
            {
                var param = this.BindAnonymous(new { Workspace = (WorkspaceDetail)null, SelectedSources = (List<Connection>)null });
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    // The copy runs first and the destination hashcodes are read afterwards for
                    // the same workspace, so they reflect the state after the copy. They are
                    // returned even when Copy reports false, because nothing branches on the
                    // result.
                    bool copySuccess = this.copyManagementLogic.Copy(param.Workspace, param.SelectedSources);
                    var destinationHashcodes = this.copyManagementLogic.GetDestinationHashcodes(param.Workspace);
                    return JsonUtcResult.CreateResponse(new OperationResult { Success = copySuccess, Data = new { DestinationHashcodes = destinationHashcodes } }, HttpStatusCode.OK);
                });
            };

            Post["/connectionsHasDataModel"] = parameters =>
            {
                // The body is a JSON array of connection ids; the response lists the subset the
                // logic reports as having a data model setup.
                var connectionIds = this.Bind<List<Guid>>();
                return this.ExecuteInMornitoringContext(true, connectionIds, () =>
                {
                    List<Guid> connectionHasDataModelSetups = this.copyManagementLogic.GetConnectionHasDataModelSetup(connectionIds);
                    return JsonUtcResult.CreateResponse(connectionHasDataModelSetups, HttpStatusCode.OK);
                });
            };
            Post["/workspace/loadDestinationConnections"] = parameters =>
            {
                // Mappings carry the workspace's source to destination mapping details, and
                // TenantId may be absent.
                var param = this.BindAnonymous(new { TenantId = (Guid?)null, Mappings = (List<WorkspaceMappingDetail>)null });
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    // A missing TenantId becomes the string form of Guid.Empty for the connection
                    // lookup, while the destination lookup below still receives the nullable
                    // TenantId unchanged.
                    string tenantId = param.TenantId.GetValueOrDefault().ToString();
                    string errorMessage = string.Empty;
                    // The connection logic fills errorMessage through the out parameter. That
                    // message is returned to the client next to the connections rather than
                    // stopping the request, so the caller must check it.
                    List<Connection> sourceConnections = this.connectionLogic.GetConnectionDetails(tenantId, out errorMessage, true, false, false, false, true, true, true);
                    // The source connections just loaded are matched against the posted mappings
                    // to produce the destination connections for that tenant.
                    List<Connection> destinationConnections = this.copyManagementLogic.GetDestinationConnections(param.TenantId, sourceConnections, param.Mappings, true);
                    return JsonUtcResult.CreateResponse(new { ErrorMessage = errorMessage, DestinationConnections = destinationConnections }, HttpStatusCode.OK);
                });
            };
            Post["/workspace/validate"] = parameters =>
            {
                var param = this.BindAnonymous(new { Workspace = (WorkspaceDetail)null, SelectedSources = (List<Connection>)null });
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    bool isValid = this.copyManagementLogic.ValidateWorkspace(param.Workspace, param.SelectedSources);
                    // The response echoes back the same Workspace object that was passed to
                    // validation, so any changes the logic makes on it reach the client.
                    return JsonUtcResult.CreateResponse(new { SourceDataIsValid = isValid, WorkspaceDetail = param.Workspace }, HttpStatusCode.OK);
                });
            };
            Post["/workspace/validateWorkspaceTenant"] = parameters =>
            {
                // The template types LoadWorkspaceTenantConnections as bool, with true as its
                // initial value; the other properties start as typed nulls.
                var param = this.BindAnonymous(new
                {
                    TenantId = (Guid?)null,
                    SourceId = (Guid?)null,
                    SourceHashCode = (string)null,
                    SelectedSources = (List<Connection>)null,
                    SelectedReports = (List<Category>)null,
                    SelectedTemplates = (List<Category>)null,
                    SelectedDashboards = (List<Category>)null,
                    WorkspaceTenant = (WorkspaceTenantDetail)null,
                    Mappings = (List<WorkspaceMappingDetail>)null,
                    LoadWorkspaceTenantConnections = true
                });
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    // Field usage conflicts are worked out first from the selected reports and
                    // dashboards, and the resulting dictionary is then handed to the tenant
                    // validation, so this call must stay before ValidateWorkspaceTenant.
                    Dictionary<string, HierarchyCompareResult> conflicts = this.copyManagementLogic.GetListOfUsingFieldInReports(param.SelectedReports, param.SelectedDashboards);
                    var result = this.copyManagementLogic.ValidateWorkspaceTenant(param.WorkspaceTenant,
                        param.Mappings, param.SourceId, param.SourceHashCode, param.SelectedSources, param.SelectedReports,
                        param.SelectedTemplates, param.SelectedDashboards, null,
                        conflicts,
                        param.LoadWorkspaceTenantConnections);
                    // As with workspace validation, the posted WorkspaceTenant object is echoed
                    // back after the validation call has used it.
                    return JsonUtcResult.CreateResponse(new { IsValidWorkspaceTenant = result, WorkspaceTenant = param.WorkspaceTenant }, HttpStatusCode.OK);
                });
            };
            Post["/workspace/validateConcurrency"] = parameters =>
            {
                var param = this.Bind<WorkspaceDetail>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    // Appending an empty string turns the dynamic query value into a plain string,
                    // so the Equals call below works on string input.
                    string action = this.Request.Query.Action + "";
                    // The concurrency message is sent only when action equals loadWorkspace in any
                    // letter case, so ?action=LOADWORKSPACE gets the message and any other action
                    // or none gets an empty string.
                    string concurrencyMessage = action.Equals("loadWorkspace", StringComparison.OrdinalIgnoreCase) ? MelsaLor.Resource.Messages.WorkspaceConcurrency : string.Empty;
                    var isConcurrency = this.copyManagementLogic.ValidateWorkspaceConcurrency(param, concurrencyMessage);
                    return JsonUtcResult.CreateResponse(new { IsConcurrency = isConcurrency }, HttpStatusCode.OK);
                });
            };
            // This and the next five detect routes share one shape: they bind a WorkspaceDetail,
            // make one detection call and return its list as is. They differ only in the item
            // type: Guids here and for tenant permissions, objects for role permissions, and
            // conflict items for reports, templates and dashboards.
            Post["/workspace/detectConflictingAdvancedSettings"] = parameters =>
            {
                var param = this.Bind<WorkspaceDetail>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    List<Guid> sourceTenantConflicts = this.copyManagementLogic.DetectConflictingAdvancedSettings(param);
                    return JsonUtcResult.CreateResponse(sourceTenantConflicts, HttpStatusCode.OK);
                });
            };
            Post["/workspace/detectConflictingTenantPermissions"] = parameters =>
            {
                var param = this.Bind<WorkspaceDetail>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    List<Guid> sourceTenantConflicts = this.copyManagementLogic.DetectConflictingTenantPermissions(param);
                    return JsonUtcResult.CreateResponse(sourceTenantConflicts, HttpStatusCode.OK);
                });
            };
            Post["/workspace/detectConflictingRolePermission"] = parameters =>
            {
                var param = this.Bind<WorkspaceDetail>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    List<object> sourceTenantConflicts = this.copyManagementLogic.DetectConflictingRolePermission(param);
                    return JsonUtcResult.CreateResponse(sourceTenantConflicts, HttpStatusCode.OK);
                });
            };
            Post["/workspace/detectConflictingReport"] = parameters =>
            {
                var param = this.Bind<WorkspaceDetail>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    List<ConflictReportDashboardItem> conflicts = this.copyManagementLogic.DetectConflictingReport(param);
                    return JsonUtcResult.CreateResponse(conflicts, HttpStatusCode.OK);
                });
            };
            Post["/workspace/detectConflictingTemplate"] = parameters =>
            {
                var param = this.Bind<WorkspaceDetail>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    List<ConflictReportDashboardItem> conflicts = this.copyManagementLogic.DetectConflictingTemplate(param);
                    return JsonUtcResult.CreateResponse(conflicts, HttpStatusCode.OK);
                });
            };
            Post["/workspace/detectConflictingDashboard"] = parameters =>
            {
                var param = this.Bind<WorkspaceDetail>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    List<ConflictReportDashboardItem> conflicts = this.copyManagementLogic.DetectConflictingDashboard(param);
                    return JsonUtcResult.CreateResponse(conflicts, HttpStatusCode.OK);
                });
            };

            // Copy Console
            Post["/console/validate/sourcedata"] = parameters =>
            {
                // The console validation routes bind an InputWorkspace, except the destination
                // route, which binds a list of destination tenants.
                var param = this.Bind<InputWorkspace>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = this.copyConsoleLogic.GetDataInSourceForValidation(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/validate/dataconsistent"] = parameters =>
            {
                var param = this.Bind<InputWorkspace>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = this.copyConsoleLogic.ValidateDataConsistent(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/validate/source"] = parameters =>
            {
                var param = this.Bind<InputWorkspace>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = this.copyConsoleLogic.ValidateSource(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/validate/destination"] = parameters =>
            {
                var param = this.Bind<List<DestinationTenant>>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = this.copyConsoleLogic.ValidateDestination(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/loadreport"] = parameters =>
            {
                var param = this.Bind<ReportParameter>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    // If the posted report key has no value, GetValueOrDefault passes the default
                    // value of the key's type to LoadReport instead of failing.
                    var result = this.copyConsoleLogic.LoadReport(param.ReportKey.Key.GetValueOrDefault());
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/copyreport"] = parameters =>
            {
                // The raw body is read and deserialized with Newtonsoft rather than model binding,
                // so that ReportPartContentConverter can handle report part content. JSON nulls
                // are skipped, leaving property defaults, and reference loops are ignored. A
                // malformed body throws here, before the monitoring context is entered.
                var data = JsonConvert.DeserializeObject<WorkspaceDetailConsole>(this.Request.Body.AsString(), new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    Converters = new List<JsonConverter> { new ReportPartContentConverter() }
                });
                return this.ExecuteInMornitoringContext(true, data, () =>
                {
                    // The category type given to CopyReport comes from the deserialized payload
                    // itself, so one console route serves every category the payload can name.
                    var result = this.copyConsoleLogic.CopyReport(data, data.CategoryType);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/updatesubreport"] = parameters =>
            {
                // Uses the same serializer settings and converter as the copy report route,
                // because the sub-report input also carries report part content.
                var param = JsonConvert.DeserializeObject<UpdateSubReportInput>(this.Request.Body.AsString(), new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    Converters = new List<JsonConverter> { new ReportPartContentConverter() }
                });
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = this.copyConsoleLogic.UpdateSubReportSettingForTenant(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/loaddashboard"] = parameters =>
            {
                var param = this.Bind<LoadDashboard>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = this.copyConsoleLogic.LoadDashboard(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/copydashboard"] = parameters =>
            {
                // Dashboards are deserialized into the same console workspace type with the same
                // settings as reports; unlike the report route, CopyDashboard takes no separate
                // category type.
                var data = JsonConvert.DeserializeObject<WorkspaceDetailConsole>(this.Request.Body.AsString(), new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    Converters = new List<JsonConverter> { new ReportPartContentConverter() }
                });
                return this.ExecuteInMornitoringContext(true, data, () =>
                {
                    var result = this.copyConsoleLogic.CopyDashboard(data);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/listreport"] = parameters =>
            {
                // The body is a list of report keys, and the response holds the definitions the
                // console logic returns for them.
                var param = this.Bind<List<ReportKey>>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    var result = this.copyConsoleLogic.GetReportDefinitions(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
            Post["/console/listusingfield"] = parameters =>
            {
                var param = this.Bind<InputWorkspace>();
                return this.ExecuteInMornitoringContext(true, param, () =>
                {
                    // This console route calls the copy management logic instead of the copy
                    // console logic, computing which fields the reports in the posted workspace
                    // use.
                    var result = this.copyManagementLogic.GetListOfUsingFieldInReportsForCopyConsole(param);
                    return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
                });
            };
        }
    }
}
