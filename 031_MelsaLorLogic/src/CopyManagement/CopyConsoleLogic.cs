/*
 * Copies reports, templates and dashboards from one source tenant into one or more destination
 * tenants, and validates the console input before it does so. The validation methods add error
 * strings prefixed with a line number to a shared list: ValidateSource checks the source tenant,
 * item names, source databases and schemas, and source roles, while ValidateDataConsistent and
 * ValidateDestination check destination tenants, database mappings and role mappings against each
 * destination's connections and roles. LoadReport and LoadDashboard build a WorkspaceDetailConsole
 * from the source item, and CopyReport or CopyDashboard then loop over its destination tenants.
 * For each tenant they delete or keep existing copies according to the overwrite flags, save the
 * copy with retries on name clashes, and copy role permissions and category permissions.
 * UpdateSubReportSettingForTenant takes the CopyStatus list from the copy and repoints sub-report
 * links at the new report ids.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyConsole;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.CopyManagement;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using MelsaLor.SystemRepository;
using Teltera.Synergy.SystemRepository;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.Dashboard;

namespace MelsaLor.Logic.CopyManagement
{
    using Dashboard = MelsaLor.Framework.Models.DBStructure.Dashboard;

    public partial class CopyConsoleLogic : CopyManagementLogic, ICopyConsoleLogic
    {
        public const string INVALID_SOURCE_TENANT = "Source tenant ID is invalid.";
        public const string INVALID_SOURCE_REPORT = "Source report ID is invalid";
        public const string INVALID_SOURCE_TEMPLATE = "Source template ID is invalid";
        public const string INVALID_SOURCE_DASHBOARD = "Source dashboard ID is invalid";
        public const string INVALID_SOURCE_DATABASE = "Database in source is invalid.";
        public const string INVALID_SOURCE_SCHEMA = "Schema in source is invalid.";
        public const string INVALID_SOURCE_ROLE = "Role in source is invalid.";

        /// <summary>
        /// Destination-side and source-versus-destination mismatch errors, formatted with the same
        /// "Line Number: N: " prefix as the source errors.
        /// </summary>
        public const string INVALID_DESTINATION_TENANT = "Destination tenant ID is invalid.";
        public const string INVALID_DATA_SERVER_TYPE_MISMATCH = "Data server type between source and destination is not matched.";
        public const string INVALID_MISSING_DB_MAPPING = "Missing database mapping.";
        public const string INVALID_DATA_MODEL_MISMATCH = "Datasource/field name in source is not exsiting in destination";
        public const string INVALID_DATA_TYPE_MISMATCH = "Data type of field name in source is not matched with the one in destination";

        public const string INVALID_DESTINATION_DATABASE = "Database in destination is invalid.";
        public const string INVALID_DESTINATION_SCHEMA = "Schema in destination is invalid.";
        public const string INVALID_DESTINATION_ROLE = "Role in destination is invalid.";
        public const string INVALID_DATABASE_MAPPING = "Database mapping is invalid.";
        public const string INVALID_ROLE_MAPPING = "Role mapping is invalid.";

        /// <summary>
        /// Status message parts. CopyReport and CopyDashboard build DEFAULT_COPY_MESSAGE + tenant
        /// id + COPY_SUCCESS_MESSAGE or COPY_FAIL_MESSAGE, so tenant "t1" gives "Copy
        /// report/template for tenant: t1 is successful.". OVERWRITE_MESSAGE replaces the whole
        /// message when an existing copy is left in place.
        /// </summary>
        public const string OVERWRITE_MESSAGE = "report/template existed and did not overwrited.";
        public const string DEFAULT_COPY_MESSAGE = "Copy report/template for tenant: ";
        public const string COPY_FAIL_MESSAGE = " is fail.";
        /// <summary>
        /// Tenant label that UpdateSubReportSettingForTenant writes for an empty tenant id. It has
        /// the same text as the literal that CopyReport and CopyDashboard write into
        /// CopyStatus.TenantId, which lets the two sides match.
        /// </summary>
        public const string SYSTEM = "SYSTEM";
        public const string IGNORED = "SKIP";

        public const string COPY_SUCCESS_MESSAGE = " is successful.";

        /// <summary>
        /// Supplies the current server's DB setting info, whose ServerTypeName is compared with the
        /// source's during validation.
        /// </summary>
        private readonly IDatabaseSettingLogic databaseSettingLogic;

        /// <summary>
        /// Repository held by this class. LoadDashboard uses it for GetReportByIds, and the other
        /// calls go through the Repository property.
        /// </summary>
        private readonly ISystemRepository repository;

        /// <summary>
        /// Prefix for every validation error, followed by the input line number and a colon.
        /// </summary>
        public const string LINE_NUMBER = "Line Number: ";

        /// <summary>
        /// Set from the input by ValidateSource.
        /// </summary>
        public int sourceLineNumber;

        /// <summary>
        /// Set from the input by ValidateDataConsistent and used only in its server-type mismatch
        /// message.
        /// </summary>
        public int destinationLineNumber;

        /// <summary>
        /// Labels written into CopyStatus.Type. CopyReport picks reportType or templateType, and
        /// CopyDashboard uses dashboardType.
        /// </summary>
        public string reportType = "Report";

        public string templateType = "Template";

        public string dashboardType = "Dashboard";

        public CopyConsoleLogic(
            IExtensibilityFactory extensibility,
            IConnectionLogic connectionLogic,
            ISystemRepository repository,
            IAdvancedSettingLogic advanceSettingLogic,
            ITenantLogic tenantLogic,
            IDatabaseSettingLogic databaseSettingLogic,
            IRoleLogic roleLogic,
            IReportDesignerLogic reportLogic,
            IDashboardLogic dashboardLogic) : base(
                extensibility, connectionLogic, advanceSettingLogic, tenantLogic, roleLogic, reportLogic, dashboardLogic)
        {
            // Shared dependencies go to the base class; only these two are kept by this class.
            this.databaseSettingLogic = databaseSettingLogic;
            this.repository = repository;
        }

        //---------------------------------------------- VALIDATION ---------------------------------------------
        public InputWorkspace GetDataInSourceForValidation(InputWorkspace inputWorkspace)
        {
            // The permission check runs before any tenant or connection data is read.
            AuthorizationService.RequireSystemAdminPermission();

            // DBSetupInfo captures the source server's settings so that ValidateDataConsistent can
            // later compare its ServerTypeName with the destination's.
            DataInSource dataInSource = new DataInSource();
            var setting = this.databaseSettingLogic.GetDBSettingInfo();
            dataInSource.DBSetupInfo = setting;

            // Get information of source RDBMS server
            dataInSource.SourceConnections = this.GetConnectionsInputWorkspace(inputWorkspace);
            // Resolves the source tenant by its unique name. When no tenant matches, tenantId is
            // null and GetValueOrDefault turns it into the default Guid for the connection lookup.
            var tenant = Repository.GetTenantByTenantID(inputWorkspace.SourceTenantId);
            var tenantId = tenant?.Id;
            // Each source connection's DatabaseServer is copied from the tenant connection with
            // the same Id. With no match, the fixed one-letter string in the code is written
            // instead.
            var connections = connectionLogic.GetConnections(tenantId.GetValueOrDefault().ToString(), true);
            dataInSource.SourceConnections.ForEach(x =>
            {
                x.DatabaseServer = connections.FirstOrDefault(y => y.Id == x.Id)?.DatabaseServer ?? "x";
            });
            // Inactive connections are dropped only after the server names are filled in, so only
            // active connections reach the workspace.
            int removed = dataInSource.SourceConnections.RemoveAll(t => !t.IsActive);

            // The same input object is updated and returned, with DataInSource attached.
            inputWorkspace.DataInSource = dataInSource;
            return inputWorkspace;
        }

        /// <summary>
        /// Precondition: inputWorkspace.DataInSource must already be filled by
        /// GetDataInSourceForValidation, because its DBSetupInfo.ServerTypeName is read directly.
        /// Errors from all destination tenants are gathered into one list.
        /// </summary>
        public List<string> ValidateDataConsistent(InputWorkspace inputWorkspace)
        {
            AuthorizationService.RequireSystemAdminPermission();

            this.destinationLineNumber = inputWorkspace.DestinationLineNumber;
            var errors = new List<string>();

            // Settings of the server this code runs against, which is treated as the destination
            // side.
            var setting = this.databaseSettingLogic.GetDBSettingInfo();

            // Validate Data server type
            if (!setting.ServerTypeName.Equals(inputWorkspace.DataInSource.DBSetupInfo.ServerTypeName))
            {
                // A server-type mismatch returns at once with this single error, so no per-tenant
                // mapping checks run. The comparison is an exact, case-sensitive string Equals.
                errors.Add($"{LINE_NUMBER}{destinationLineNumber}: {INVALID_DATA_SERVER_TYPE_MISMATCH}");
                return errors;
            }

            // Errors build up across all destination tenants. A problem in one tenant does not
            // stop the checks for the others.
            inputWorkspace.DestinationTenants.ForEach(x =>
            {
                //Validate destination tenant
                var destinationTenant = Repository.GetTenantByTenantID(x.TenantId);
                // A non-empty tenant id that resolves to nothing is reported, and return then ends
                // only this tenant's lambda. An empty id is not an error: it continues with a null
                // tenant and its mappings are still checked.
                if (destinationTenant == null)
                {
                    if (!string.IsNullOrEmpty(x.TenantId))
                    {
                        errors.Add($"{LINE_NUMBER}{x.LineNumber}: {INVALID_DESTINATION_TENANT}");
                        return;
                    }
                }

                var destinationTenantId = destinationTenant?.Id;
                // Calling ToString on a null Guid? gives an empty string, so an empty or
                // unresolved tenant asks for connections under "".
                var destinationConnections = connectionLogic.GetConnections(destinationTenantId.ToString(), true);
                //Validate destination database
                bool isDatabaseMappingsValid = this.ValidateDataMapping(x.DatabaseMappings, errors, destinationConnections);

                //Validate destination role
                bool isRoleMappingValid = this.ValidateRoleMapping(x.RoleMappings, errors, destinationTenantId);
            });


            return errors;
        }

        /// <summary>
        /// Runs the same per-tenant checks as ValidateDataConsistent on a plain list, without the
        /// server-type comparison. It returns every error found across all tenants.
        /// </summary>
        public List<string> ValidateDestination(List<DestinationTenant> data)
        {
            var errors = new List<string>();
            // Steps through the list with an explicit enumerator; continue moves to the next
            // tenant after an unknown tenant id.
            using (var destinationTenantEntered = data.GetEnumerator())
            {
                while (destinationTenantEntered.MoveNext())
                {
                    var destinationTenant = destinationTenantEntered.Current;

                    //Validate destination tenant
                    var isDestinationTenant = Repository.GetTenantByTenantID(destinationTenant.TenantId);
                    // An unknown non-empty tenant id skips that tenant's database and role checks.
                    // An empty id falls through with a null tenant.
                    if (isDestinationTenant == null)
                    {
                        if (!string.IsNullOrEmpty(destinationTenant.TenantId))
                        {
                            errors.Add($"{LINE_NUMBER}{destinationTenant.LineNumber}: {INVALID_DESTINATION_TENANT}");
                            continue;
                        }
                    }

                    var destinationTenantId = isDestinationTenant?.Id;
                    // A null destination id becomes an empty string here, as in
                    // ValidateDataConsistent.
                    var destinationConnections = connectionLogic.GetConnections(destinationTenantId.ToString(), true);

                    //Validate destination database
                    bool isDatabaseMappingsValid = this.ValidateDataMapping(destinationTenant.DatabaseMappings, errors, destinationConnections);

                    //Validate destination role
                    bool isRoleMappingValid = this.ValidateRoleMapping(destinationTenant.RoleMappings, errors, destinationTenantId);

                }
            }

            return errors;
        }

        /// <summary>
        /// Validates the source in three stages: the tenant, then the item names, then databases
        /// and roles. It returns the collected error list.
        /// </summary>
        public List<string> ValidateSource(InputWorkspace inputWorkspace)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var errors = new List<string>();
            this.sourceLineNumber = inputWorkspace.SourceLineNumber;

            // An empty source tenant id is accepted and leaves tenantId null. A non-empty id that
            // matches no tenant returns at once with one error.
            Guid? tenantId = null;
            if (!string.IsNullOrEmpty(inputWorkspace.SourceTenantId))
            {
                tenantId = this.Repository.GetTenantByTenantID(inputWorkspace.SourceTenantId)?.Id;
                if (tenantId == null)
                {
                    errors.Add($"{LINE_NUMBER}{inputWorkspace.SourceTenantLineNumber}: {INVALID_SOURCE_TENANT}");
                    return errors;
                }
            }

            var isReportIdValid = this.ValidateReportTemplateIds(tenantId, inputWorkspace.ReportIdsLineNumber, errors, CategoryType.Report); //To be able to check for all reports first
            var isTemplateIdValid = this.ValidateReportTemplateIds(tenantId, inputWorkspace.TemplateIdsLineNumber, errors, CategoryType.Template);
            // The dashboard names are checked against the source tenant's dashboard categories, in
            // the same way as the report and template names above.
            var isDashboardIdValid = this.ValidateDashboardIds(tenantId, inputWorkspace.DashboardIdsLineNumber, errors);

            // The database and schema checks, which read remote schemas, run only when every name
            // check passed. The role check below runs either way.
            if (!errors.Any())
            {
                var isDatabaseValid = this.ValidateSourceDatabase(inputWorkspace, errors);
            }

            var isRoleValid = this.ValidateSourceRole(inputWorkspace, tenantId, errors);
            return errors;
        }

        /// <summary>
        /// Compares every destination tenant's RoleMappings.SourceRole with the names of the source
        /// tenant's roles, using an exact match. For example, a mapping from "Sales" with no source
        /// role named "Sales" adds an error at that mapping's line. A null tenantId becomes the
        /// default Guid for the role query.
        /// </summary>
        public bool ValidateSourceRole(InputWorkspace inputWorkspace, Guid? tenantId, List<string> errors)
        {
            var isValid = true;

            var sourceRoles = Repository.GetRoleByTenants(new List<Guid?> { tenantId.GetValueOrDefault() });

            inputWorkspace.DestinationTenants.ForEach(destinationTenant =>
            {
                foreach (var item in destinationTenant.RoleMappings)
                {
                    if (!sourceRoles.Select(t => t.Name).Contains(item.SourceRole))
                    {
                        errors.Add($"{LINE_NUMBER}{item.LineNumber}: {INVALID_SOURCE_ROLE}");
                        isValid = false;
                    }
                }
            });


            return isValid;
        }

        /// <summary>
        /// For each destination tenant's database mapping, finds the source connection whose Name
        /// equals SourceDatabaseName (case-sensitive). It then fetches that connection's remote
        /// schema and requires a query source named SourceSchemaName. The schema is fetched once
        /// per mapping, even when several mappings name the same database.
        /// </summary>
        public bool ValidateSourceDatabase(InputWorkspace inputWorkspace, List<string> errors)
        {
            var isValid = true;
            var sourceConnections = this.GetSourceTenantConnections(inputWorkspace.SourceTenantId);

            inputWorkspace.DestinationTenants.ForEach(destinationTenant =>
            {
                foreach (var item in destinationTenant.DatabaseMappings)
                {
                    var sourceConnection = sourceConnections.FirstOrDefault(x => x.Name == item.SourceDatabaseName);
                    if (sourceConnection == null)
                    {
                        errors.Add($"{LINE_NUMBER}{item.LineNumber}: {INVALID_SOURCE_DATABASE}");
                        isValid = false;
                    }
                    else
                    {
                        var schema = connectionLogic.GetRemoteSchema(sourceConnection.ServerTypeId, sourceConnection.ConnectionString);
                        if (schema.QuerySources.FirstOrDefault(x => x.Name == item.SourceSchemaName) == null)
                        {
                            errors.Add($"{LINE_NUMBER}{item.LineNumber}: {INVALID_SOURCE_SCHEMA}");
                            isValid = false;

                        }

                    }
                }
            });

            return isValid;
        }

        //---------------------------------------------- END VALIDATION ---------------------------------------------

        //-------------------------------------------- HELPER METHODS -----------------------------------------------
        private Dictionary<string, HierarchyCompareResult> CreateHierarchyDict(List<string> TypeNames)
        {
            // One empty HierarchyCompareResult per type name. A repeated name makes Dictionary.Add
            // throw ArgumentException.
            var result = new Dictionary<string, HierarchyCompareResult>();
            foreach (var typeName in TypeNames)
            {
                result.Add(typeName, new HierarchyCompareResult());
            }
            return result;
        }

        /// <summary>
        /// Gets the full connection details of the source tenant, resolved by unique name.
        /// </summary>
        private List<Connection> GetSourceTenantConnections(string sourceTenantId)
        {
            // The default holds when no tenant name is given. A name that matches no tenant sets
            // tenantId to null, and GetValueOrDefault below turns that into the default Guid as
            // well.
            Guid? tenantId = new Guid(Guid.Empty.ToString());

            if (!string.IsNullOrEmpty(sourceTenantId)) tenantId = Repository.GetTenantByTenantID(sourceTenantId)?.Id;

            var errorMessage = string.Empty;
            // The seven boolean flags are passed through to GetConnectionDetails as they stand.
            // The out error message is not read afterwards.
            return
                connectionLogic.GetConnectionDetails(
                        tenantId.GetValueOrDefault().ToString(),
                        out errorMessage,
                        true,
                        true,
                        true,
                        true,
                        true,
                        true,
                        true
                );
        }

        // Get all connections from all report/template ids and filter out duplicate
        private List<Connection> GetConnectionsInputWorkspace(InputWorkspace inputWorkspace)
        {
            // Report and template names go into one list because both are looked up with
            // GetReportDefinitionByName.
            var connectionNames = new List<string>();

            connectionNames.AddRange(inputWorkspace.ReportIds);
            connectionNames.AddRange(inputWorkspace.TemplateIds);
            var connections = new List<Connection>();
            connectionNames.ForEach(reportTemplate =>
            {
                // Resolves each name to its definition and loads it through LoadReport. That call
                // also deletes the report's temporary data and repeats the system-admin check.
                var ds = this.Repository.GetReportDefinitionByName(new ReportDefinition { Name = reportTemplate });

                // Union removes only duplicates that Connection's own equality considers equal.
                // The GroupBy on Id at the end is what ensures one connection per Id.
                connections = connections.Union(LoadReport(ds.Id).SourceTenantConnections).ToList();
            });
            inputWorkspace.DashboardIds.ForEach(dashboard =>
            {

                // A dashboard contributes the connections of every part that references a report.
                // Parts without a ReportId are skipped.
                var ds = Repository.GetDashboardDefinitionByName(new MelsaLor.Framework.Models.Dashboard.DashboardDefinition { Name = dashboard });
                var reportIds = ds.DashboardParts.Where(t => t.ReportId != null).Select(t => t.ReportId.GetValueOrDefault()).ToList();
                reportIds.ForEach(reportId =>
                {
                    connections = connections.Union(LoadReport(reportId).SourceTenantConnections).ToList();
                });
            });

            // Keeps the first connection seen for each Id, so the order is reports, then
            // templates, then dashboards.
            return connections
               .GroupBy(x => x.Id)
               .Select(g => g.First())
               .ToList();
        }

        /// <summary>
        /// Searches the source tenant's reports or templates, with global items included and hash
        /// codes requested. The category tree is flattened and each CopiedItem is required to match
        /// a report by Name; the item's Id field holds that name. The error text depends on type:
        /// Template gets the template message and any other type gets the report message.
        /// </summary>
        private bool ValidateReportTemplateIds(
            Guid? tenantId,
            List<CopiedItem> items,
            List<string> errors,
            CategoryType type)
        {
            var isValid = true;

            var request = new ReportDashboardSearchCriteria
            {
                TenantId = tenantId,
                IncludeHashcode = true,
                Type = type,
                CopyGlobal = true
            };

            var categoriesWithReports = this.Repository.GetReportsOrTemplates(request);
            var reports = this.FlattenListReportsFromCategory(categoriesWithReports);

            items.ForEach(item =>
            {
                var isReportExisted = reports.Any(x => x.Name == item.Id);
                if (!isReportExisted)
                {
                    errors.Add($"{LINE_NUMBER}{item.LineNumber}: {(type == CategoryType.Template ? INVALID_SOURCE_TEMPLATE : INVALID_SOURCE_REPORT)}");
                    isValid = false;
                }
            });
            return isValid;
        }

        /// <summary>
        /// Same name check as ValidateReportTemplateIds, but against the dashboard category tree
        /// returned by dashboardLogic. The search sets no category type.
        /// </summary>
        private bool ValidateDashboardIds(
            Guid? tenantId,
            List<CopiedItem> items,
            List<string> errors)
        {
            var isValid = true;

            var request = new ReportDashboardSearchCriteria()
            {
                TenantId = tenantId,
                IncludeHashcode = true,
                CopyGlobal = true
            };

            var categories = this.dashboardLogic.GetDashboardsByCategory(request);
            var dashboards = this.FlattenListDashboardsFromCategory(categories);


            items.ForEach(item =>
            {
                var isDashboardExisted = dashboards.Any(x => x.Name == item.Id);
                if (!isDashboardExisted)
                {
                    errors.Add($"{LINE_NUMBER}{item.LineNumber}: Source dashboard ID is invalid");
                    isValid = false;
                }
            });
            return isValid;
        }

        /// <summary>
        /// Flattens a category tree recursively: each level's dashboards are unioned first, then
        /// each subcategory's flattened list. A null category list returns an empty list, which
        /// ends the recursion at the leaves. For example, category A with [d1] and subcategory B
        /// with [d2] gives [d1, d2].
        /// </summary>
        private List<Dashboard> FlattenListDashboardsFromCategory(List<Category> categories)
        {
            var dashboards = new List<Dashboard>();
            if (categories == null)
            {
                return dashboards;
            }

            categories.ForEach(item => dashboards = dashboards.Union(item.Dashboards).ToList());
            categories.ForEach(item => dashboards = dashboards.Union(FlattenListDashboardsFromCategory(item.SubCategories)).ToList());
            return dashboards;
        }

        /// <summary>
        /// Same recursive flattening as the dashboard version, collecting Report entries from each
        /// category and its SubCategories.
        /// </summary>
        private List<Report> FlattenListReportsFromCategory(List<Category> categories)
        {
            var reports = new List<Report>();
            if (categories == null)
            {
                return reports;
            }

            categories.ForEach(item => reports = reports.Union(item.Reports).ToList());
            categories.ForEach(item => reports = reports.Union(this.FlattenListReportsFromCategory(item.SubCategories)).ToList());
            return reports;
        }

        /// <summary>
        /// Builds the workspace for copying one report: its full definition, connections, roles and
        /// role-based permissions.
        /// </summary>
        public WorkspaceDetailConsole LoadReport(Guid reportKey)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var ret = new WorkspaceDetailConsole();
            // The temporary data is deleted before loading and happens even when the load then
            // fails.
            var del = Repository.Delete<TemporaryData>(reportKey); // always delete TypeData
            try
            {

                // The full definition is loaded, parameter metadata is resolved by unique name,
                // and the parameters are then serialized back into the Params JSON string.
                ret.ReportDefinition = reportLogic.GetReportDefinitionWithNewFormat(reportKey, ReportProperty.Full);

                ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(new List<ReportDefinition>() { ret.ReportDefinition }, Repository);
                ret.ReportDefinition.Params = JsonConvert.SerializeObject(ret.ReportDefinition.ReportParams);
            }
            catch (Exception)
            {
                // Any load failure is swallowed. The returned workspace then has a null
                // ReportDefinition and none of the connection, role or permission fields set.
                ret.ReportDefinition = null;
            }

            if (ret.ReportDefinition != null)
            {
                // TenantId?.ToString() passes null for a report without a tenant. The later call
                // at 467 uses GetValueOrDefault and passes the default Guid text instead.
                ret.SourceTenantConnections = this.connectionLogic.GetConnectionDetails(
                    ret.ReportDefinition.TenantId?.ToString(),
                    out var errorMessage,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true
                );

                // Connections, query source infos and field infos that the report actually uses,
                // built by GetSourceConnections.
                ret.DataSourceConnections = this.GetSourceConnections(ret.ReportDefinition);


                // list alls source 
                errorMessage = String.Empty;
                // Every connection of the tenant is listed with a different set of flags, stored
                // as AllSourceConnections on the data-source result.
                ret.DataSourceConnections.AllSourceConnections = this.connectionLogic.GetConnectionDetails(ret.ReportDefinition.TenantId.GetValueOrDefault().ToString(),
                    out errorMessage,
                    true,
                    true,
                    false,
                    true,
                    false,
                    false,
                    false);

                // Source roles are kept so that CopyReportPermission can translate role ids into
                // role names.
                ret.SourceRoles = Repository.GetRoleByTenants(new List<Guid?>() { ret.ReportDefinition.TenantId.GetValueOrDefault() });
                // Keeps only permissions assigned to a role, or to a role and user, grouped by
                // ReportId. Only this report's id is queried, so the dictionary holds at most that
                // report's group.
                ret.SourceUserPermissions = Repository.GetUserPermissionBydDashboardReports<Report>(new List<Guid>() { ret.ReportDefinition.Id })
                    .Where(x => x.AssignedType == AssignedType.Role || x.AssignedType == AssignedType.Role_And_User)
                    .GroupBy(x => x.ReportId)
                    .ToDictionary(
                        x => x.Key,
                        x => x.ToList()
                    );
            }

            return ret;
        }

        // Report source connections
        public DataSourceConnections GetSourceConnections(ReportDefinition reportDefinition)
        {
            // The copier is built without destination data; only its BuildSourceConnections result
            // is used.
            var dataSourceConnections = new DataSourceConnections();
            var reportConsoleCopier = new ReportUniqueNameConsoleCopier(reportDefinition, reportDefinition.TenantId.GetValueOrDefault(), null, null, Repository, this.extensibility, this.connectionLogic);
            // The result is dynamic, so SourceConnections, SourceConnectionInfos and
            // SourceConnectionFieldInfos are bound at run time. A missing member throws
            // RuntimeBinderException.
            dynamic sources = reportConsoleCopier.BuildSourceConnections();
            dataSourceConnections.Connections = sources.SourceConnections;
            dataSourceConnections.QuerySourceInfos = sources.SourceConnectionInfos;
            dataSourceConnections.QuerySourceFieldInfos = sources.SourceConnectionFieldInfos;
            return dataSourceConnections;
        }

        /// <summary>
        /// Copies the loaded report or template into each destination tenant and returns one
        /// CopyStatus per tenant. The workspace must come from LoadReport with ReportDefinition
        /// set.
        /// </summary>
        public List<CopyStatus> CopyReport(
           WorkspaceDetailConsole workspace, CategoryType categoryType)
        {
            var campaignSummaryMessages = new List<CopyStatus>();

            // One id map is shared by all destination tenants and is filled through
            // AddToReportMappings after each save.
            var mapOldIdsWithNewIds = new Dictionary<Guid?, List<Report>>();
            foreach (var destinationTenant in workspace.DestinationTenants)
            {
                var reportStatus = new CopyStatus();
                string targetType;
                // Any category other than Report is labelled as a template.
                if (categoryType != CategoryType.Report)
                {
                    targetType = this.templateType;
                }
                else
                {
                    targetType = this.reportType;
                }

                reportStatus.Type = targetType;
                // An empty destination tenant id is shown as SYSTEM in the status.
                reportStatus.TenantId = string.IsNullOrEmpty(destinationTenant.TenantId) ? "SYSTEM" : destinationTenant.TenantId;
                reportStatus.SourceId = workspace.ReportDefinition.Id;

                // A deleted source report is not copied. Its status is added with Status left
                // false and no message assigned yet.
                if (workspace.ReportDefinition.Deleted)
                {
                    campaignSummaryMessages.Add(reportStatus);
                    continue;
                }

                // The success message is set up front and replaced below when the report already
                // exists or the copy throws.
                reportStatus.CopyMessage = DEFAULT_COPY_MESSAGE + destinationTenant.TenantId + COPY_SUCCESS_MESSAGE;
                try
                {
                    //validation to not copy already copied items.


                    var tenantid = Repository.GetTenantByTenantID(destinationTenant.TenantId)?.Id;
                    // The resolved tenant Guid is written back onto the destination tenant,
                    // because CopyReportToTenant and the permission helpers read
                    // destinationTenant.Id.
                    destinationTenant.Id = tenantid;
                    var reportId = workspace.ReportDefinition.Id;
                    var sourceId = workspace.ReportDefinition.SourceId;
                    // The search includes deleted and global items so that earlier copies can be
                    // recognised wherever they sit.
                    var request = new ReportDashboardSearchCriteria
                    {
                        TenantId = tenantid,
                        CopyGlobal = true,
                        IncludeHashcode = true,
                        IncludedDeleted = true,
                        Type = categoryType
                    };
                    var categoriesWithReports = reportLogic.GetReportsOrTemplates(request);
                    var reports = this.FlattenListCategory(categoriesWithReports);
                    var sourceCategoryName = workspace.ReportDefinition.Category?.Name ?? string.Empty;
                    var sourceSubCategoryName = workspace.ReportDefinition.SubCategory?.Name ?? string.Empty;

                    // FlattenListCategory yields objects read dynamically. The group whose
                    // CategoryName and SubCategoryName equal the source's is chosen, with a
                    // missing category or subcategory compared as an empty string.
                    var category = reports
                        .Where(x => (string)((dynamic)x).CategoryName == sourceCategoryName && (string)((dynamic)x).SubCategoryName == sourceSubCategoryName)
                        .FirstOrDefault() as dynamic;
                    var allReportsInCategoryAndSubCategory = (List<Report>)(category?.Reports ?? new List<Report>());
                    // When the source has neither a category nor a subcategory and no group
                    // matched, the first group with an empty category name is used instead.
                    if (string.IsNullOrEmpty(sourceCategoryName))
                    {
                        if (string.IsNullOrEmpty(sourceSubCategoryName) && allReportsInCategoryAndSubCategory.Count == 0)
                        {
                            var subcategory = reports
                            .Where(x => string.IsNullOrEmpty((string)((dynamic)x).CategoryName)).FirstOrDefault() as dynamic;
                            allReportsInCategoryAndSubCategory = (List<Report>)(subcategory?.Reports ?? new List<Report>());
                        }
                    }

                    // Counts as an existing copy any non-deleted report whose SourceId is this
                    // report's Id, or this report's own SourceId when it has one. For example,
                    // source R with SourceId S matches destination reports with SourceId R or S.
                    var sourceReports = allReportsInCategoryAndSubCategory.Where(x => (x.SourceId == reportId || (sourceId.HasValue && x.SourceId == sourceId)) && !x.Deleted).ToList();
                    ReportSavingResult reportSavingResult = null;
                    if (sourceReports.Any())
                    {
                        // Either overwrite flag deletes every existing copy and copies again.
                        // IsEdit marks the status so that UpdateSubReportSettingForTenant leaves
                        // it out of its non-edit lists.
                        if (destinationTenant.Overwrite.IsOverwrite || destinationTenant.Overwrite.KeepOriginalID)
                        {
                            reportStatus.IsEdit = true;
                            sourceReports.ForEach(x => this.DeleteReport(x));
                            reportSavingResult = this.CopyReportToTenant(mapOldIdsWithNewIds, workspace, destinationTenant);
                        }
                        else
                        {
                            // Without an overwrite flag nothing is copied, and the message says
                            // the item was left as it was.
                            reportStatus.CopyMessage = OVERWRITE_MESSAGE;
                        }
                        reportStatus.Status = false; // It means this report is uncopied, existed only.
                    }
                    else
                    {

                        // No earlier copy exists, so this is the only path that reports Status
                        // true.
                        reportSavingResult = this.CopyReportToTenant(mapOldIdsWithNewIds, workspace, destinationTenant);
                        reportStatus.Status = true;
                    }
                    // Permissions, category permissions, the sub-report flag and NewId are set
                    // only when a report was actually saved. NewId and HasSubReport drive the
                    // later sub-report id exchange.
                    if (reportSavingResult != null)
                    {
                        this.CopyReportPermission(workspace, destinationTenant, reportSavingResult.ReportKey.Key, categoryType);
                        this.CopyReportCategoriesPermission(workspace, destinationTenant, categoryType);
                        reportStatus.HasSubReport = ReportUtility.HasSubReport(reportSavingResult.Report);
                        reportStatus.NewId = reportSavingResult.ReportKey.Key.GetValueOrDefault();
                    }
                }
                catch (Exception exp)
                {
                    // Any failure for this tenant is logged and recorded as a failed copy, and the
                    // loop goes on to the next tenant.
                    LogMessage(exp.ToString());
                    reportStatus.Status = false;
                    reportStatus.CopyMessage = DEFAULT_COPY_MESSAGE + destinationTenant.TenantId + COPY_FAIL_MESSAGE;
                }

                if (reportStatus.Status)
                {
                    // A successful status never keeps the overwrite notice; it is reworded to the
                    // failure text for this tenant.
                    if (reportStatus.CopyMessage == OVERWRITE_MESSAGE)
                    {
                        reportStatus.CopyMessage = DEFAULT_COPY_MESSAGE + destinationTenant.TenantId + COPY_FAIL_MESSAGE;
                    }
                }
                campaignSummaryMessages.Add(reportStatus);
            }

            return campaignSummaryMessages;
        }

        /// <summary>
        /// Runs after copying: for each tenant it rewires links in newly copied reports that have
        /// sub-reports so they point at the new copies of their targets.
        /// </summary>
        public List<UpdateSubReportStatus> UpdateSubReportSettingForTenant(UpdateSubReportInput data)
        {
            var ret = new List<UpdateSubReportStatus> { };
            foreach (var tenant in data.Tenants)
            {
                // An empty tenant id is rewritten to SYSTEM, which is the label CopyReport stored,
                // so the status filter below can match it.
                if (string.IsNullOrEmpty(tenant.TenantId))
                {
                    tenant.TenantId = SYSTEM;
                }
                // Only statuses not marked IsEdit for this tenant are used. The next line narrows
                // them to those whose saved report has sub-reports.
                var copyStatusByTenant = data.CopyStatus.Where(x => x.IsEdit == false && x.TenantId == tenant.TenantId).ToList<CopyStatus>();
                var subReportCopyStatus = copyStatusByTenant.Where(x => x.HasSubReport).ToList<CopyStatus>();
                // The first argument is the sub-report statuses whose definitions are reloaded.
                // The second is every non-edit status for the tenant, used to build the old-to-new
                // id map.
                var result = this.UpdateTenantSubReportSetting(subReportCopyStatus, copyStatusByTenant, data);
                result.TenantId = tenant.TenantId;
                ret.Add(result);
            }
            return ret;
        }

        public WorkspaceDetailConsole LoadDashboard(LoadDashboard data)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var ret = new WorkspaceDetailConsole();
            // The tenant unique name is resolved and stored back on the request as TenantId, which
            // is then used to load the source reports.
            data.TenantId = this.Repository.GetTenantByTenantID(data.TenantUniqueName)?.Id;
            var del = Repository.Delete<TemporaryData>(data.DashboardId);
            ret.DashBoardDefinition = this.dashboardLogic.GetDashboard(data.DashboardId);

            // Report ids of the dashboard parts that reference a report. Each id is wrapped in a
            // ReportKey for GetReportDefinitions.
            var listResportId = ret.DashBoardDefinition.DashboardParts.Where(t => t.ReportId != null).Select(t => t.ReportId.GetValueOrDefault()).ToList();
            var reportKeys = new List<ReportKey>();
            foreach (var item in listResportId)
            {
                var reportKey = new ReportKey();
                reportKey.Key = item;
                reportKeys.Add(reportKey);
            }

            if (ret.DashBoardDefinition != null)
            {
                // The source reports and their full definitions are passed to DashboardCopier when
                // the dashboard is copied.
                ret.SourceReports = this.repository.GetReportByIds(data.TenantId, listResportId);
                ret.ReportDefinitions = this.GetReportDefinitions(reportKeys);
                // Roles come from the dashboard's own TenantId, not from the tenant resolved from
                // the request.
                ret.SourceRoles = Repository.GetRoleByTenants(new List<Guid?>() { ret.DashBoardDefinition.TenantId.GetValueOrDefault() });
                // Keeps only role-based dashboard permissions, grouped by DashboardId, for
                // CopyReportPermission.
                ret.SourceUserPermissions = Repository.GetUserPermissionBydDashboardReports<Dashboard>(new List<Guid>() { ret.DashBoardDefinition.Id })
                    .Where(x => x.AssignedType == AssignedType.Role || x.AssignedType == AssignedType.Role_And_User)
                    .GroupBy(x => x.DashboardId)
                    .ToDictionary(
                        x => x.Key,
                        x => x.ToList()
                    );
            }

            return ret;
        }

        /// <summary>
        /// Loads the full definition of each key after clearing its temporary data. A key that
        /// throws is skipped silently, so the result can be shorter than the input and keeps the
        /// order of the keys that succeeded.
        /// </summary>
        public List<ReportDefinition> GetReportDefinitions(List<ReportKey> reportKeys)
        {
            var reportDefinitions = new List<ReportDefinition>();
            foreach (var reportKey in reportKeys)
            {
                try
                {
                    var delData = Repository.Delete<TemporaryData>(reportKey.Key.GetValueOrDefault());
                    var reportDefinition = reportLogic.GetReportDefinition(reportKey.Key.GetValueOrDefault(), ReportProperty.Full);
                    reportDefinitions.Add(reportDefinition);
                }
                catch (Exception)
                {
                }
            }

            return reportDefinitions;
        }

        /// <summary>
        /// Copies the loaded dashboard into each destination tenant and returns one CopyStatus per
        /// tenant. The workspace must come from LoadDashboard.
        /// </summary>
        public List<CopyStatus> CopyDashboard(WorkspaceDetailConsole workspace)
        {
            var campaignSummaryMessages = new List<CopyStatus>();
            var mapOldIdsWithNewIds = new Dictionary<Guid?, List<Dashboard>>();

            foreach (var destinationTenant in workspace.DestinationTenants)
            {
                var dashboardStatus = new CopyStatus();
                dashboardStatus.Type = this.dashboardType;

                // An empty destination tenant id is shown as SYSTEM in the status.
                dashboardStatus.TenantId = string.IsNullOrEmpty(destinationTenant.TenantId) ? "SYSTEM" : destinationTenant.TenantId;
                dashboardStatus.SourceId = workspace.DashBoardDefinition.Id;
                dashboardStatus.CopyMessage = DEFAULT_COPY_MESSAGE + destinationTenant.TenantId + COPY_SUCCESS_MESSAGE;

                // The tenant lookup and category search run outside the try block, so a failure
                // here ends the whole method instead of being recorded for this tenant.
                var targetTenantId = Repository.GetTenantByTenantID(destinationTenant.TenantId)?.Id;
                destinationTenant.Id = targetTenantId;
                var dashboardId = workspace.DashBoardDefinition.Id;

                var request = new ReportDashboardSearchCriteria
                {
                    TenantId = targetTenantId,
                    IncludeHashcode = true,
                    IncludedDeleted = true,
                    CopyGlobal = true
                };
                var categoriesWithReports = this.dashboardLogic.GetDashboardsByCategory(request);
                var dashboards = this.FlattenListCategory(categoriesWithReports);
                // Chooses the destination group whose category and subcategory names equal the
                // source dashboard's, with a missing name compared as an empty string.
                var category = dashboards
                    .Where(x => (string)((dynamic)x).CategoryName == (workspace.DashBoardDefinition.CategoryName ?? string.Empty)
                                    && (string)((dynamic)x).SubCategoryName == (workspace.DashBoardDefinition.SubCategoryName ?? string.Empty))
                    .FirstOrDefault() as dynamic;
                var allDashboardsInCategoryAndSubCategory = (List<Dashboard>)(category?.Dashboards ?? new List<Dashboard>());
                workspace.DashBoardDefinition.Checked = true;

                // When the source dashboard has no category and no subcategory and nothing
                // matched, the first group with an empty category name is used.
                if (string.IsNullOrEmpty(workspace.DashBoardDefinition.CategoryName))
                {
                    if (string.IsNullOrEmpty(workspace.DashBoardDefinition.SubCategoryName))
                    {
                        if (allDashboardsInCategoryAndSubCategory.Count == 0)
                        {
                            var sub_category = dashboards
                            .Where(x => string.IsNullOrEmpty((string)((dynamic)x).CategoryName)).FirstOrDefault() as dynamic;
                            allDashboardsInCategoryAndSubCategory = (List<Dashboard>)(sub_category?.Dashboards ?? new List<Dashboard>());
                        }
                    }
                }


                // Existing dashboards are matched by exact, case-sensitive name, while reports are
                // matched by SourceId. Deleted entries returned by the search are not filtered out
                // here.
                var sourceDashboards = allDashboardsInCategoryAndSubCategory.Where(x => workspace.DashBoardDefinition.Name.Equals(x.Name)).ToList();
                DashboardDefinition copiedDashboard = null;
                try
                {
                    if (sourceDashboards.Any())
                    {
                        // Either overwrite flag deletes each same-named dashboard and its
                        // temporary data before copying. KeepOriginalID is also passed on so the
                        // save can reuse the source dashboard's Id.
                        if (destinationTenant.Overwrite.IsOverwrite || destinationTenant.Overwrite.KeepOriginalID)
                        {
                            sourceDashboards.ForEach(x =>
                            {
                                var delDashboard = Repository.Delete<TemporaryData>(x.Id);
                                this.dashboardLogic.DeleteDashboard(x.Id);
                            });
                            copiedDashboard = this.CopyDashboardToTenant(
                                mapOldIdsWithNewIds,
                                destinationTenant.Id,
                                workspace,
                                workspace.SourceReports,
                                destinationTenant.Overwrite.KeepOriginalID
                            );
                        }
                        else
                        {
                            // With no overwrite flag the existing dashboard is kept and nothing is
                            // copied.
                            dashboardStatus.CopyMessage = OVERWRITE_MESSAGE;
                        }
                        // The status stays false whenever a same-named dashboard existed, even if
                        // it was replaced.
                        dashboardStatus.Status = false;
                    }
                    else
                    {
                        copiedDashboard = this.CopyDashboardToTenant(
                               mapOldIdsWithNewIds,
                               destinationTenant.Id,
                               workspace,
                               workspace.SourceReports,
                               destinationTenant.Overwrite.KeepOriginalID
                           );
                        dashboardStatus.Status = true;
                    }
                }
                catch (Exception exp)
                {
                    LogMessage(exp.ToString());
                    dashboardStatus.Status = false;
                    dashboardStatus.CopyMessage = DEFAULT_COPY_MESSAGE + destinationTenant.TenantId + COPY_FAIL_MESSAGE;
                }

                // Permission copying runs outside the try block, so an exception here is not
                // turned into a failed status.
                if (copiedDashboard != null)
                {
                    this.CopyReportPermission(workspace, destinationTenant, copiedDashboard.Id, CategoryType.Dashboard);
                    this.CopyReportCategoriesPermission(workspace, destinationTenant, CategoryType.Dashboard);
                    dashboardStatus.NewId = copiedDashboard.Id;
                }

                if (dashboardStatus.Status)
                {
                    // A successful status never keeps the overwrite notice; it is reworded to the
                    // failure text for this tenant.
                    if (dashboardStatus.CopyMessage == OVERWRITE_MESSAGE)
                    {
                        dashboardStatus.CopyMessage = DEFAULT_COPY_MESSAGE + destinationTenant.TenantId + COPY_FAIL_MESSAGE;
                    }
                }

                campaignSummaryMessages.Add(dashboardStatus);
            }

            return campaignSummaryMessages;
        }

        /// <summary>
        /// The first list supplies the reports to reload and fix; the second builds a
        /// SourceId-to-NewId map. Any exception, including a duplicate SourceId in Dictionary.Add,
        /// returns the result with Status still false.
        /// </summary>
        private UpdateSubReportStatus UpdateTenantSubReportSetting(List<CopyStatus> copyStatusByTenant, List<CopyStatus> copyStatus, UpdateSubReportInput data)
        {
            var ret = new UpdateSubReportStatus();
            try
            {
                var reportDefinitions = new List<ReportDefinition> { };
                foreach (var item in copyStatusByTenant)
                {
                    reportDefinitions.Add(this.reportLogic.GetReportDefinitionWithNewFormat(item.NewId, ReportProperty.Full));
                }
                var dicCopyIds = new Dictionary<Guid, Guid> { };
                foreach (var item in copyStatus)
                {
                    dicCopyIds.Add(item.SourceId, item.NewId);
                }
                this.UpdateSubReportSetting(reportDefinitions, dicCopyIds, data);
                // Status becomes true only when every definition loaded and every link was
                // processed.
                ret.Status = true;
            }
            catch (Exception)
            {
                return ret;
            }

            return ret;
        }

        private void UpdateSubReportSetting(List<ReportDefinition> reportDefinitions, Dictionary<Guid, Guid> copyIds, UpdateSubReportInput data)
        {
            reportDefinitions.ForEach(x =>
            {
                // Only the first report part's content is searched for links, and the definition
                // must have at least one part.
                if (x.ReportPart[0].ReportPartContent != null)
                {
                    this.ExchangeSubReportId(copyIds, x.ReportPart[0].ReportPartContent, data);
                }

            });
        }

        /// <summary>
        /// Walks every element of the content and rewrites a ReportLink found under
        /// ConvertHyperLinkOption. Example: with map {A→B}, a link to A becomes B. With map {A→B,
        /// B→C}, a link to A gives B, B is itself a key, A is found as the key that maps to B, and
        /// the link becomes the NewId of the edited status for A in data.TenantIdEdited.
        /// </summary>
        private void ExchangeSubReportId(Dictionary<Guid, Guid> copyIds, MelsaLor.Framework.Models.ReportDesigner.ReportPartContent content, UpdateSubReportInput data)
        {
            var allElements = content.GetAllElements();
            foreach (var element in allElements)
            {
                dynamic dynElement = element.GetPropertyValueByPath("ConvertHyperLinkOption");
                if (dynElement is ReportLink reportLink)
                {
                    if (reportLink.ReportId != null)
                    {
                        Guid targetId = (Guid)reportLink.ReportId;
                        Guid originalId = new Guid();
                        // An id that is not in the map becomes the default Guid.
                        var newId = copyIds.TryGetValue(targetId, out Guid value) ? value : new Guid();
                        // If the mapped id is not itself a source id, it is final. It is written
                        // both through the dynamic element and by reflection on the link object.
                        if (!copyIds.ContainsKey(newId))
                        {
                            dynElement.ReportId = newId;
                            dynElement.GetType().GetProperty("ReportId").SetValue(reportLink, newId, null);
                            continue;
                        }
                        else
                        {
                            // Reverse lookup: finds the source id whose new id equals newId. The
                            // first match wins.
                            foreach (KeyValuePair<Guid, Guid> kvp in copyIds)
                            {
                                if (newId.Equals(kvp.Value))
                                {
                                    originalId = kvp.Key;
                                    break;
                                }
                            }
                            if (copyIds.ContainsKey(originalId))
                            {
                                //find the relevant uniquename of targetReportID
                                var exchangedId = data.CopyStatus.Where(x => x.IsEdit == true)
                                                    .Where(x => x.SourceId == originalId && x.TenantId == data.TenantIdEdited)
                                                    .Select(x => x.NewId)
                                                    .FirstOrDefault();

                                dynElement.ReportId = exchangedId;

                                dynElement.GetType().GetProperty("ReportId").SetValue(reportLink, exchangedId, null);

                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Copies the source item's role and user permissions onto the new report or dashboard.
        /// Source role ids are translated to names, the tenant's role mappings are applied, and the
        /// names are then resolved to the destination tenant's role ids. All new permissions are
        /// inserted in one call.
        /// </summary>
        private void CopyReportPermission(WorkspaceDetailConsole workspace, DestinationTenant destinationTenant, Guid? newReportId, CategoryType categoryType)
        {
            var destinationRoleIds = new List<Guid?>() { destinationTenant.Id.GetValueOrDefault() };
            // The destination tenant's roles, keyed by TenantId so they can be looked up by
            // destinationTenant.Id below.
            var destinationRoles = Repository.GetRoleByTenants(destinationRoleIds)
                .GroupBy(x => x.TenantId)
                .ToDictionary(
                    x => x.Key,
                    x => x.ToList()
                );
            var sourceRoles = workspace.SourceRoles;

            var reportPermissions = new List<UserPermission>();

            foreach (var permission in workspace.SourceUserPermissions)
            {
                foreach (var reportPermission in permission.Value)
                {
                    if (reportPermission.AssignedType == AssignedType.Role)
                    {
                        // AssignedTo holds a JSON array of role Guids. Roles flagged
                        // IgnoreRoleMapping are dropped before mapping.
                        var sourceRoleIds = JsonConvert.DeserializeObject<List<Guid>>(reportPermission.AssignedTo);
                        var sourceRoleNames = sourceRoles.Where(role => sourceRoleIds.Contains(role.Id) && !role.IgnoreRoleMapping).Select(x => x.Name).ToList();
                        // With role mappings present, each name is replaced by its mapped
                        // destination role or kept unchanged. For example, with Sales→Retail the
                        // list ["Sales","Ops"] becomes ["Retail","Ops"].
                        if (destinationTenant.RoleMappings.Any())
                        {
                            var tempSourceRoleNames = new List<string>();
                            sourceRoleNames.ForEach(sourceRoleName =>
                            {
                                var destinationRoleMapping = destinationTenant.RoleMappings.FirstOrDefault(
                                    x => x.SourceRole == sourceRoleName);
                                if (destinationRoleMapping != null)
                                {
                                    tempSourceRoleNames.Add(destinationRoleMapping.DestinationRole);
                                }
                                else
                                {
                                    tempSourceRoleNames.Add(sourceRoleName);
                                }
                            });
                            sourceRoleNames = tempSourceRoleNames;
                        }

                        List<Role> tenantRoles;
                        destinationRoles.TryGetValue(destinationTenant.Id ?? Guid.Empty, out tenantRoles);
                        if (tenantRoles != null)
                        {
                            var destinationRoleIdsResult = tenantRoles
                                .Where(x => sourceRoleNames.Contains(x.Name))
                                .ToList();
                            // A single new permission is created for all the matched destination
                            // roles. Source roles with no same-named destination role are dropped,
                            // and no permission is written if none match.
                            if (destinationRoleIdsResult.Any())
                            {
                                var sourceRoleIdsStr = JsonConvert.SerializeObject(destinationRoleIdsResult.Select(x => x.Id));
                                UserPermission item = new UserPermission();
                                item.Id = Guid.NewGuid();
                                // The new id goes into DashboardId for dashboards and into
                                // ReportId for reports and templates.
                                if (categoryType == CategoryType.Dashboard)
                                {
                                    item.DashboardId = newReportId;
                                }
                                else
                                {
                                    item.ReportId = newReportId;
                                }

                                item.AssignedTo = sourceRoleIdsStr;
                                item.AssignedType = AssignedType.Role;
                                item.AccessRightId = reportPermission.AccessRightId;
                                reportPermissions.Add(item);
                            }
                        }
                    }
                    else if (reportPermission.AssignedType == AssignedType.User)
                    {
                        // A user permission is not matched to users in the destination; it is
                        // rewritten with the fixed AssignedTo array shown, keeping the same access
                        // right.
                        UserPermission item = new UserPermission();
                        item.Id = Guid.NewGuid();
                        if (categoryType == CategoryType.Dashboard)
                        {
                            item.DashboardId = newReportId;
                        }
                        else
                        {
                            item.ReportId = newReportId;
                        }

                        item.AssignedTo = "[\"System\"]";
                        item.AssignedType = AssignedType.User;
                        item.AccessRightId = reportPermission.AccessRightId;
                        reportPermissions.Add(item);
                    }
                }
            }
            // The insert is skipped when no permission was produced.
            if (reportPermissions.Any())
            {
                var saveResult = Repository.Insert(reportPermissions);
            }
        }

        /// <summary>
        /// Finds the source item's category, and its subcategory if present, in the destination
        /// tenant's category tree and marks them as savable in the permission of every role of that
        /// tenant. For example, source "Finance/Q1" updates Q1 and Finance for each role.
        /// </summary>
        private void CopyReportCategoriesPermission(WorkspaceDetailConsole workspace,
            DestinationTenant destinationTenant,
            CategoryType categoryType
            )
        {
            string sourceCategoryName = string.Empty;
            string sourceSubCategoryName = string.Empty;

            List<Category> allCategories = new List<Category> { };
            if (categoryType == CategoryType.Dashboard)
            {
                sourceCategoryName = workspace.DashBoardDefinition.CategoryName;
                sourceSubCategoryName = workspace.DashBoardDefinition.SubCategoryName;
                allCategories = this.dashboardLogic.GetDashboardCategoryTreeSturcture(destinationTenant.Id);
            }
            else
            {
                sourceCategoryName = workspace.ReportDefinition.Category?.Name;
                sourceSubCategoryName = workspace.ReportDefinition.SubCategory?.Name;
                allCategories = this.reportLogic.GetReportCategoryTreeStructure(destinationTenant.Id, categoryType, true);
            }

            // Only top-level categories are searched by name. A null tree or a missing category
            // leaves the list empty and the method returns without touching any role.
            Category category = allCategories != null ? allCategories
                .Where(item => item.Name == sourceCategoryName)
                .FirstOrDefault() : null;
            List<Category> categories = new List<Category>();

            if (category != null)
            {
                var sub_category = category.SubCategories
                .Where(item => item.Name == sourceSubCategoryName)
                .FirstOrDefault();
                if (sub_category != null)
                {
                    // The subcategory is added before its parent, so both are updated in each
                    // role's permission.
                    categories.Add(sub_category);
                }
                categories.Add(category);
            }

            if (!categories.Any()) return;

            var roles = this.Repository.GetRolesByTenant(destinationTenant.Id);

            foreach (var role in roles)
            {
                foreach (var cate in categories)
                {
                    role.Permission = PermissionUtil.UpdateSavableReportingCategories(
                        role.Permission,
                        cate,
                        true
                    );
                }
            }

            // All roles of the tenant are saved together after every category has been applied.
            this.Repository.UpdateRolePermission(roles);
           
        }
        /// <summary>
        /// Turns each database mapping into a WorkspaceMappingDetail for one destination tenant.
        /// Names and servers come from the source and destination connection lists, matched
        /// case-insensitively.
        /// </summary>
        private List<WorkspaceMappingDetail> BuildWorkspaceMappingDetails(WorkspaceDetailConsole workspace, DestinationTenant destinationTenant, List<Connection> destinationDataSources)
        {
            var ret = new List<WorkspaceMappingDetail>();
            foreach (var mapping in destinationTenant.DatabaseMappings)
            {
                // When the workspace's used connections are known, a mapping whose source database
                // is not among them is skipped. With no connection list, every mapping is
                // considered.
                if (workspace.DataSourceConnections?.Connections != null
                    && workspace.DataSourceConnections.Connections.FirstOrDefault(x => x.Name.Equals(mapping.SourceDatabaseName, StringComparison.OrdinalIgnoreCase)) == null) continue;

                var detail = new WorkspaceMappingDetail
                {
                    Type = workspace.MappingType,
                    FromDatabaseName = this.getFromToDatabaseName(mapping.SourceDatabaseName, workspace.SourceTenantConnections),
                    ToDatabaseName = this.getFromToDatabaseName(mapping.DestDatabaseName, destinationDataSources),
                    FromObject = mapping.SourceSchemaName,
                    FromServer = this.getFromToServer(mapping.SourceDatabaseName, workspace.SourceTenantConnections),
                    ToObject = mapping.DestSchemaName,
                    ToServer = this.getFromToServer(mapping.DestDatabaseName, destinationDataSources),
                    WorkspaceMappingTenants = new List<WorkspaceMappingTenant>(),

                };

                var mappingTenant = new WorkspaceMappingTenant();

                mappingTenant.TenantId = destinationTenant.Id.GetValueOrDefault();

                detail.WorkspaceMappingTenants.Add(mappingTenant);

                // A detail is kept only when both the source and destination database names
                // resolved to a connection.
                if (detail.FromDatabaseName.IsNotNullOrEmpty()
                    && detail.ToDatabaseName.IsNotNullOrEmpty()
                 )
                {
                    ret.Add(detail);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the DatabaseServer of the connection whose name matches case-insensitively. The
        /// loop does not stop early, so the last match wins, and an empty string comes back when
        /// nothing matches.
        /// </summary>
        private string getFromToServer(string dataName, List<Connection> dataSources)
        {
            var ret = string.Empty;

            foreach (var ds in dataSources)
            {
                if (ds.Name.Equals(dataName, StringComparison.OrdinalIgnoreCase))
                {
                    ret = ds.DatabaseServer;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds "ServerTypeName.DatabaseName" for the last connection whose name matches
        /// case-insensitively; for example, "TypeA.Db1". It returns an empty string when nothing
        /// matches.
        /// </summary>
        private string getFromToDatabaseName(string dataName, List<Connection> dataSources)
        {
            string ret = string.Empty;

            foreach (var ds in dataSources)
            {
                if (ds.Name.Equals(dataName, StringComparison.OrdinalIgnoreCase))
                {
                    ret = $"{ds.ServerTypeName}.{this.connectionLogic.GetDatabaseName(ds.ServerTypeId, ds.ConnectionString)}";
                }
            }
            return ret;
        }

        /// <summary>
        /// Checks each mapping's destination database against the destination connections by exact
        /// name, then requires DestSchemaName among that database's remote query sources. Every bad
        /// mapping adds its own error.
        /// </summary>
        private bool ValidateDataMapping(List<DatabaseMapping> items, List<string> errors, List<Connection> connnections)
        {
            var isValid = true;

            items.ForEach(x =>
            {
                var connection = connnections.FirstOrDefault(y => y.Name == x.DestDatabaseName);
                if (connection == null)
                {
                    errors.Add($"{LINE_NUMBER}{x.LineNumber}: {INVALID_DESTINATION_DATABASE}");
                    isValid = false;
                }
                else
                {
                    var schema = connectionLogic.GetRemoteSchema(connection.ServerTypeId, connection.ConnectionString);
                    if (schema.QuerySources.FirstOrDefault(q => q.Name == x.DestSchemaName) == null)
                    {
                        errors.Add($"{LINE_NUMBER}{x.LineNumber}: {INVALID_DESTINATION_SCHEMA}");
                        isValid = false;
                    }
                }
            });

            return isValid;
        }

        /// <summary>
        /// Checks each mapping's DestinationRole by exact name against the roles of the destination
        /// tenant. A null tenant id is queried as the default Guid.
        /// </summary>
        private bool ValidateRoleMapping(List<RoleMapping> items, List<string> errors, Guid? tenantId)
        {
            var isValid = true;

            var targetRoles = this.Repository.GetRoleByTenants(new List<Guid?> { tenantId.GetValueOrDefault() });

            foreach (var item in items)
            {
                var targetRole = targetRoles.FirstOrDefault(role => role.Name == item.DestinationRole);
                if (targetRole == null)
                {
                    errors.Add($"{LINE_NUMBER}{item.LineNumber}: {INVALID_DESTINATION_ROLE}");
                    isValid = false;
                }
            }

            return isValid;
        }
        //-------------------------------------------- END HELPER METHODS -----------------------------------------------

        private DashboardDefinition CopyDashboardToTenant(Dictionary<Guid?, List<Dashboard>> mapOldIdsWithNewIds, Guid? targetTenantId, WorkspaceDetailConsole workspace, List<Report> sourceReports, bool keepOriginalId = false)
        {
            // Copies the dashboard for the target tenant using the source reports and their
            // definitions, then saves it.
            DashboardDefinition newReportDefinition = null;
            var duplicator = new DashboardCopier(workspace.DashBoardDefinition, targetTenantId, Repository, reportLogic);
            var copiedDashboard = duplicator.Copy(sourceReports, workspace.ReportDefinitions);
            var trySaving = true;
            // The copy's Id is captured so that each retry saves under the same Id.
            var newReportId = copiedDashboard.Id;
            // Only a successful save or a rethrown exception ends the loop. A duplicate-name error
            // renames the copy through IncreaseObjectName and tries again.
            while (trySaving)
            {
                try
                {
                    newReportDefinition = this.dashboardLogic.SaveDashboard(
                        copiedDashboard, true, keepOriginalId ? workspace.DashBoardDefinition.Id : null
                    );
                    trySaving = false;
                }
                catch (MelsaLor.Framework.Exceptions.TelteraModelException exp)
                {
                    var firstError = exp.Messages.FirstOrDefault();
                    // The first error key is compared with DUPLICATED_NAME ignoring case. Any
                    // other model error, or one without messages, is rethrown.
                    if (firstError != null &&
                        firstError.Key.Equals(MelsaLor.Framework.Exceptions.ExceptionMessages.DUPLICATED_NAME,
                            StringComparison.OrdinalIgnoreCase))
                    {
                        // Name existed. Change Name.
                        copiedDashboard.Name = CopyManagementUtil.IncreaseObjectName(copiedDashboard.Name);
                        copiedDashboard.Id = newReportId;
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            // The saved dashboard is recorded in the shared old-to-new map for this copy run.
            this.AddToDashboardMappings(mapOldIdsWithNewIds, workspace.DashBoardDefinition, newReportDefinition);

            return newReportDefinition;
        }

        /// <summary>
        /// Copies the console workspace's report into the destination tenant, matching its query
        /// sources against that tenant's connections, and inserts it, renaming on name clashes
        /// as the workspace copy does.
        /// </summary>
        private ReportSavingResult CopyReportToTenant(Dictionary<Guid?, List<Report>> mapOldIdsWithNewIds, WorkspaceDetailConsole workspace, DestinationTenant destinationTenant)
        {
            // The destination tenant's connections are passed to the copier, together with an
            // empty list of workspace mappings.
            var destinationConnections = connectionLogic.GetConnections(destinationTenant.Id.GetValueOrDefault().ToString(), true);
            var copier = new ReportCopier(workspace.ReportDefinition, destinationTenant.Id.GetValueOrDefault(), new List<WorkspaceMappingDetail>(), destinationConnections, Repository, extensibility, connectionLogic);
            var reportDefinition = copier.Copy(workspace.DataSourceConnections);
            // The copied definition gets a fresh id before insertion. That id is captured so every
            // retry inserts under the same one.
            reportLogic.ResetReportDefinitionId(reportDefinition);
            var newReportId = reportDefinition.Id;
            ReportSavingResult result = null;
            while (result == null)
            {
                try
                {
                    result = reportLogic.InsertReportWithNewFormat(reportDefinition);
                }
                catch (MelsaLor.Framework.Exceptions.TelteraModelException exp)
                {
                    var firstError = exp.Messages.FirstOrDefault();
                    // Only an error whose first key is exactly "Name" (ordinal comparison) leads
                    // to a rename and retry. Any other model error, or one with no messages, is
                    // rethrown.
                    if (firstError == null || firstError.Key != "Name")
                    {
                        throw;
                    }

                    // Renames with IncreaseObjectName and restores the captured id before the next
                    // insert attempt.
                    reportDefinition.Name = CopyManagementUtil.IncreaseObjectName(reportDefinition.Name);
                    reportDefinition.Id = newReportId;
                }
            }

            // The saved report is recorded in the old-to-new map shared across destination
            // tenants.
            this.AddToReportMappings(mapOldIdsWithNewIds, workspace.ReportDefinition, result);
            return result;
        }

        private void DeleteReport(Report report)
        {
            // Clears the report's temporary data, then deletes the report itself through the
            // report logic.
            var delReport = Repository.Delete<MelsaLor.Framework.Models.DBStructure.TemporaryData>(report.Id);
            this.reportLogic.DeleteReport(new MelsaLor.Framework.Models.ReportDesigner.ReportKey() { Key = report.Id });
        }
    }

}
