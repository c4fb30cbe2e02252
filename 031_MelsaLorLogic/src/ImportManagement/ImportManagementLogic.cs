/*
 * Handles admin-only import of exported reports and dashboards. Uploaded JSON exports are parsed,
 * saved to the default storage provider and listed in an ImportWorkspace, together with the
 * database and schema mappings their reports read. A workspace is then validated for names,
 * dashboard and report rules, mappings and data-model consistency, and turned into Import records
 * that RunImports processes either on a background task or inline. Callers poll those records by
 * id, can move in-progress ones to canceled, and can page through or delete import history. Stored
 * exports are found again by the key that storage Save returned, so upload, mapping, validation
 * and detail lookups all share those keys. Every public method except ValidateDataModelConsistency
 * first demands system admin permission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework;
using MelsaLor.Framework.Converters;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ImportManagement.OverrideValidation;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using Teltera.Synergy.StorageProvider;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic.ImportManagement
{
    // Inside the namespace, so it is found before the logic's own Constants class.
    using Constants = MelsaLor.Framework.Constants;

    public partial class ImportManagementLogic : BusinessLogicBase, IImportManagementLogic
    {
        #region Private Fields

        private const string ToDatabaseNameKey = "toDatabaseName";
        private const string ToSchemaKey = "toSchema";
        private const string NewReportNameKey = "newReportName";
        private const string NewReportDashboardNameKey = "newReportDashboardName";
        private const string SaveIntoKey = "saveInto";
        private const string CategoryKey = "category";
        private const string SubCategoryKey = "subCategory";
        private const int DefaultPageSize = 20;
        private const int MaxPageSize = 500;

        /// <summary>
        /// Default storage provider resolved once in the constructor; several methods below fetch
        /// their own provider from extensibility on each call instead.
        /// </summary>
        private readonly IStorageProvider storageProvider;
        private const string DataModelConsistencyKey = "dataModelConsistency";
        private const string UncategorizedName = "Uncategorized";
        /// <summary>
        /// Name of the root node that ValidateOverrideWorkspace returns, under which the Templates,
        /// Reports and Dashboards groups hang.
        /// </summary>
        private const string GlobalCategoriesName = "Global Categories";
        private const string LocalCategoriesName = "Local Categories";
        protected readonly IReportDesignerLogic reportLogic;
        protected readonly IDashboardLogic dashboardLogic;

        private readonly IAdvancedSettingLogic advancedSettingLogic;

        /// <summary>
        /// Backing field for ReportImporter; it stays null until the property is first read or a
        /// caller assigns a value.
        /// </summary>
        private IReportImporter reportImporter;

        /// <summary>
        /// Used by TryDeserialize to read uploaded export JSON: null values are skipped, DateTime
        /// values are read with an unspecified kind, and ReportPartContentConverter handles report
        /// part content.
        /// </summary>
        private readonly JsonSerializerSettings jsonSettings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Unspecified,
            ContractResolver = new TelteraSerializerContractResolver(),
            NullValueHandling = NullValueHandling.Ignore,
            Converters = new List<JsonConverter> {new ReportPartContentConverter()}
        };

        #endregion

        /// <summary>
        /// Captures the default storage provider at construction, together with the report,
        /// dashboard and advanced-setting logic that the import and history methods use.
        /// </summary>
        public ImportManagementLogic(
            IExtensibilityFactory extensibility,
            IReportDesignerLogic reportLogic,
            IDashboardLogic dashboardLogic,
            IAdvancedSettingLogic advancedSettingLogic)
            : base(extensibility)
        {
            storageProvider = extensibility.GetDefaultStorageProvider();
            this.reportLogic = reportLogic;
            this.dashboardLogic = dashboardLogic;
            this.advancedSettingLogic = advancedSettingLogic;
        }

        public IReportImporter ReportImporter
        {
            get
            {
                // Created on first access from the current Repository and report logic, then
                // reused; an assigned value replaces it, and after null is assigned the next read
                // builds a fresh one.
                return reportImporter ??
                       (reportImporter = new ReportImporter(this.Repository, this.reportLogic));
            }

            set { reportImporter = value; }
        }

        #region IImportManagementLogic implementations

        #region ImportWorkspace Validation

        /// <summary>
        /// Runs every check against one shared ModelErrors and throws TelteraModelException if any
        /// check added an error, so the caller sees all problems at once; it never returns false.
        /// </summary>
        public bool ValidateImportWorkspace(ImportWorkspace workspace)
        {
            //The import workspace must be admin only

            AuthorizationService.RequireSystemAdminPermission();

            var modelErrors = new ModelErrors();

            ValidateReportNames(workspace, modelErrors);
            ValidateDashboardsAndReports(workspace, modelErrors);
            ValidateDatabaseMappings(workspace, modelErrors);
            // Kept last because ValidateDataModelConsistency returns immediately when earlier
            // checks already recorded errors, so its storage and repository lookups run only for
            // an otherwise valid workspace.
            ValidateDataModelConsistency(workspace, modelErrors);

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }

            return true;
        }

        #endregion

        #region ImportProcess

        /// <summary>
        /// Returns the Import records built from the workspace; with asyncMode true they come back
        /// before processing starts, so callers follow progress through GetStatusImportProcess with
        /// these records' ids.
        /// </summary>
        public List<MelsaLor.Framework.Models.Import> Import(ImportWorkspace workspace, bool asyncMode = true)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var details = this.BuildImportsFromWorkspace(workspace);
            if (asyncMode)
            {
                // The task is not awaited, and RunImports works on the same details list that this
                // method returns.
                Task.Factory.StartNew(() => this.RunImports(details, workspace));
            }
            else
            {
                this.RunImports(details, workspace);
            }

            return details;
        }

        public List<MelsaLor.Framework.Models.Import> GetStatusImportProcess(List<Guid> importIds)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // An empty id list short-circuits without a repository call.
            if (!importIds.Any())
            {
                return new List<MelsaLor.Framework.Models.Import>();
            }

            // Items with no Modified date are ordered as DateTime.MinValue, which puts them first.
            return Repository.GetImportDetails(importIds, new List<int> { (int)Framework.Constants.ImportStatus.InProgress })
                .OrderBy(item => item.Modified == null ? DateTime.MinValue.Ticks : item.Modified.Value.Ticks).ToList();
        }

        public List<MelsaLor.Framework.Models.Import> CancelImportProcess(List<Guid> importIds)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // Snapshot taken before the status change, so the wait loop below only waits if at
            // least one import was running.
            var inProgressImports = Repository.GetInProgressImport(importIds);

            // Only imports currently in progress are moved to canceled, which leaves it to the
            // running import to notice the new status and stop.
            Repository.UpdateImportStatusByIds(importIds, (int)Framework.Constants.ImportStatus.InProgress,
                (int)Framework.Constants.ImportStatus.Canceled);

            // Polls every 20 ms while the condition holds; tracing timeout through 0, 20, ..., 500
            // gives at most 26 sleeps, about 520 ms. After that the current status is returned
            // whether or not every import has stopped.
            var timeout = 0;
            while (inProgressImports.Any() && timeout <= 500)
            {
                Thread.Sleep(20);
                inProgressImports = Repository.GetInProgressImport(importIds);
                timeout += 20;
            }

            return GetStatusImportProcess(importIds);
        }

        #endregion

        #region Override validation

        /// <summary>
        /// Builds a tree of override conflicts: the tenant's existing templates, reports and
        /// dashboards are flattened and compared kind by kind with the workspace's, and each
        /// non-empty result becomes a child of a Global Categories root. With no conflicts, the
        /// root has an empty SubCategories list.
        /// </summary>
        public ImportCategory ValidateOverrideWorkspace(ImportWorkspace workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var allLocalReport = Repository.GetAllReportsOrTemplates(new ReportDashboardSearchCriteria() { TenantId = workspace.TenantId, Type = Constants.CategoryType.Report });
            var allLocalTemplate = Repository.GetAllReportsOrTemplates(new ReportDashboardSearchCriteria() { TenantId = workspace.TenantId, Type = Constants.CategoryType.Templates });
            var allLocalDashboard = Repository.GetAllDashboards(new ReportDashboardSearchCriteria() { TenantId = workspace.TenantId, Type = Constants.CategoryType.Dashboard });

            var flatListLocalReports = FlattenListCategory(allLocalReport);
            var flatListLocalTemplates = FlattenListCategory(allLocalTemplate);
            var flatListLocalDashboards = FlattenListCategory(allLocalDashboard);

            // Workspace reports are split by Content.Type, so a report file whose type is neither
            // Templates nor Report is not compared at all.
            var templates = workspace.Reports.Where(item => item.Content.Type == Constants.CategoryType.Templates).ToList();
            var reports = workspace.Reports.Where(item => item.Content.Type == Constants.CategoryType.Report).ToList();
            var dashboards = workspace.Dashboards.ToList();

            var importCategory1 = ValidateOverrideImportObject(templates, flatListLocalTemplates, Constants.CategoryType.Templates, workspace.TenantId);
            var importCategory2 = ValidateOverrideImportObject(reports, flatListLocalReports, Constants.CategoryType.Report, workspace.TenantId);
            var importCategory3 = ValidateOverrideImportObject(dashboards, flatListLocalDashboards, Constants.CategoryType.Dashboard, workspace.TenantId);

            var globalCategory = new ImportCategory
            {
                Name = GlobalCategoriesName,
                SubCategories = new List<ImportCategory>()
            };

            // Kinds with a null or empty result are left out, so the root ends up with between
            // zero and three children.
            if (importCategory1 != null && importCategory1.Any())
            {
                globalCategory.SubCategories.Add(new ImportCategory
                {
                    Name = "Templates",
                    SubCategories = importCategory1
                });
            }
            if (importCategory2 != null && importCategory2.Any())
            {
                globalCategory.SubCategories.Add(new ImportCategory
                {
                    Name = "Reports",
                    SubCategories = importCategory2
                });
            }
            if (importCategory3 != null && importCategory3.Any())
            {
                globalCategory.SubCategories.Add(new ImportCategory
                {
                    Name = "Dashboards",
                    SubCategories = importCategory3
                });
            }

            return globalCategory;
        }

        #endregion

        #region Upload files

        /// <summary>
        /// Keeps each uploaded export (a report's or a dashboard's) in the storage provider and lists it in a new workspace.
        /// </summary>
        public ImportWorkspace SaveUploadFiles(List<ImportFileInfo> filesInfo)
        {
            AuthorizationService.RequireSystemAdminPermission();
            var storage = extensibility.GetDefaultStorageProvider();
            if (storage == null)
            {
                throw new TelteraException(Messages.CannotLoadStorageProvider);
            }
            // BatchId comes from the first file; an empty list gives the default value and a
            // workspace with no files and no mappings.
            var workspace = new ImportWorkspace { BatchId = filesInfo.Select(f => f.BatchId).FirstOrDefault() };
            foreach (var file in filesInfo)
            {
                string json;
                // Disposing the reader also closes the uploaded file's stream, so each stream is
                // consumed here.
                using (var reader = new System.IO.StreamReader(file.Stream))
                {
                    json = reader.ReadToEnd();
                }
                // JSON that parses but lacks a dashboard definition yields an object whose
                // DashboardDefinition is null. That is why the definition, not just the object, is
                // tested before falling back to the report type.
                var dashboardExport = TryDeserialize<ExportDashboardDefinition>(json);
                if (dashboardExport?.DashboardDefinition != null)
                {
                    var dashboard = dashboardExport.DashboardDefinition;
                    workspace.Dashboards.Add(new DashboardFile
                    {
                        Id = storage.Save(dashboardExport),
                        Name = file.Name,
                        Content = new FileContent { Id = dashboard.Id, Name = dashboard.Name, CategoryId = dashboard.CategoryId, SubCategoryId = dashboard.SubCategoryId, Type = CategoryType.Dashboard, SourceId = dashboard.Id }
                    });
                    continue;
                }
                var reportExport = TryDeserialize<ExportReportDefinition>(json);
                if (reportExport?.ReportDefinition != null)
                {
                    var report = reportExport.ReportDefinition;
                    workspace.Reports.Add(new ReportFile
                    {
                        Id = storage.Save(reportExport),
                        Name = file.Name,
                        Content = new FileContent { Id = report.Id, Name = report.Name, CategoryId = report.CategoryId, SubCategoryId = report.SubCategoryId, Type = CategoryType.Report, SourceId = report.Id }
                    });
                    continue;
                }
                // Content that is neither kind is not stored; the file is only reported, with its
                // name prefixed to the invalid-format message.
                workspace.HasInvalidFile = true;
                workspace.InvalidFileMessages.Add(string.Format("{0}: {1}", file.Name, Messages.ImportInvalidFileFormat));
            }
            // Mappings are derived by reloading each saved export from storage by key, with
            // reports and dashboards combined into one key list.
            workspace.DatabaseMappings = GeDatabaseMapping(workspace.Reports.Select(r => r.Id).Concat(workspace.Dashboards.Select(d => d.Id)).ToList());
            return workspace;
        }

        /// <summary>
        /// The databases and schemas that the stored exports' reports read, once each, for the caller to map.
        /// </summary>
        public List<DatabaseMapping> GeDatabaseMapping(List<string> fileKeys)
        {
            AuthorizationService.RequireSystemAdminPermission();
            var storage = extensibility.GetDefaultStorageProvider();
            var result = new List<DatabaseMapping>();
            // A null key list gives an empty result.
            foreach (var fileKey in fileKeys ?? new List<string>())
            {
                var reports = new List<ReportDefinition>();
                // Each key is read as a dashboard export first, and only if that has no dashboard
                // definition is it read as a single-report export; a dashboard contributes every
                // report it embeds.
                var dashboardExport = storage.Get<ExportDashboardDefinition>(fileKey);
                if (dashboardExport?.DashboardDefinition != null)
                {
                    reports.AddRange(dashboardExport.ReportDefinitions ?? new List<ReportDefinition>());
                }
                else
                {
                    var reportExport = storage.Get<ExportReportDefinition>(fileKey);
                    if (reportExport?.ReportDefinition != null)
                    {
                        reports.Add(reportExport.ReportDefinition);
                    }
                }
                // AddDatabaseMappings skips triples already in result, so the list grows across
                // all keys without duplicates; two files whose reports both read schema dbo of
                // database Sales on the same server type yield one mapping.
                reports.ForEach(report => AddDatabaseMappings(result, report));
            }
            return result;
        }

        /// <summary>
        /// Returns null for malformed JSON instead of throwing, letting SaveUploadFiles try the
        /// next type; exceptions other than JsonException still propagate.
        /// </summary>
        private T TryDeserialize<T>(string json) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json, jsonSettings);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        #endregion

        #region Delete files

        /// <summary>
        /// Returns false for a null or empty list without touching storage; otherwise it returns
        /// true if at least one erase reported success.
        /// </summary>
        public bool DeleteFiles(List<string> ids)
        {
            AuthorizationService.RequireSystemAdminPermission();

            if (ids == null || ids.Count == 0) return false;

            // This local provider hides the field of the same name and is disposed when the
            // deletion ends.
            using (var storageProvider = extensibility.GetDefaultStorageProvider())
            {
                if (storageProvider == null)
                {
                    throw new TelteraException(Messages.CannotLoadStorageProvider);
                }
                // Erase is placed before || so it runs for every id even after an earlier success;
                // with current first, short-circuiting would skip the remaining erases.
                return ids.Aggregate(false, (current, id) => storageProvider.Erase(id) || current);
            }
        }
        #endregion

        #region Export read history

        /// <summary>
        /// Describes one stored export. For a report, that is its single definition; for a
        /// dashboard, it is either all embedded reports or, when objectId is given, only the report
        /// with that id. The setting level is system when the owning definition has no TenantId,
        /// and tenant otherwise.
        /// </summary>
        public DefinitionInformation GetExportDefinitionDetails(Framework.Constants.ReportingType type, string fileId, Guid? objectId)
        {
            AuthorizationService.RequireSystemAdminPermission();

            DefinitionInformation result;
            var storageProvider = extensibility.GetDefaultStorageProvider();
            if (type == Framework.Constants.ReportingType.Report)
            {
                var exportObj = storageProvider.Get<ExportReportDefinition>(fileId);
                result = BuildDefinitionInformation(new List<ReportDefinition>() { exportObj.ReportDefinition });
                result.SettingLevel = exportObj.ReportDefinition.TenantId == null
                    ? Messages.ImportSettingLevelSystem
                    : Messages.ImportSettingLevelTenant;
            }
            else
            {
                var exportObj = storageProvider.Get<ExportDashboardDefinition>(fileId);
                var listReportDefinition = objectId == null
                    ? exportObj.ReportDefinitions
                    : exportObj.ReportDefinitions.Where(item => item.Id == objectId.Value).ToList();
                result = BuildDefinitionInformation(listReportDefinition);
                result.SettingLevel = exportObj.DashboardDefinition.TenantId == null
                    ? Messages.ImportSettingLevelSystem
                    : Messages.ImportSettingLevelTenant;
                // Access rights are rebuilt from the dashboard's accesses only when the whole
                // dashboard is requested, replacing the list BuildDefinitionInformation produced;
                // for a single embedded report they are left as built.
                if (objectId == null)
                {
                    result.AccessRights = new List<UserPermission>();
                    AddAccessRights(result, exportObj.DashboardDefinition.Accesses);
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Warning: Add additional model errors to modelErrors parameter.
        /// Access data model consistency problems
        /// </summary>
        public void ValidateDataModelConsistency(ImportWorkspace workspace, ModelErrors modelErrors)
        {
            // Returns early when earlier validation has failed, so consistency errors are only
            // added to an otherwise error-free set.
            if (modelErrors.HasError())
            {
                return;
            }

            var storageProvider = extensibility.GetDefaultStorageProvider();
            var connections = new List<Connection>();
            var querySourceCategories = new List<QuerySourceCategory>();
            var querySources = new List<QuerySource>();

            // A null DatabaseMappings is treated as empty; the three lookups are then skipped and
            // ValidateQuerySources receives empty lists.
            var databaseMappings = workspace.DatabaseMappings ?? new List<DatabaseMapping>();

            if (databaseMappings.Count > 0)
            {
                // A mapping with no target database or schema holds Guid.Empty; the query sources are those of the target schemas, so
                // the id lists stay the same length and contain no nulls.
                connections = Repository.GetConnectionByConnectionIds(
                    databaseMappings.Select(item => item.ToDatabase).Distinct().ToList());
                // Unlike the database ids, schema ids are passed without Distinct, so several
                // mappings to one schema repeat its id in these queries.
                querySourceCategories = Repository.GetQuerySourceCategoryByIds(
                    databaseMappings.Select(item => item.ToSchema).ToList());
                querySources = Repository.GetQuerySourcesByCategoryIds(
                    databaseMappings.Select(item => item.ToSchema).ToList());
            }

            var reportErrors = new List<object>();

            // Each report file's export is reloaded from storage by its key; a key that no longer
            // resolves is skipped rather than reported.
            foreach (var reportFile in workspace.Reports)
            {
                var reportExport = storageProvider.Get<ExportReportDefinition>(reportFile.Id);

                if (reportExport == null)
                {
                    continue;
                }

                var report = reportExport.ReportDefinition;
                var errorDataSources = ValidateQuerySources(connections, querySourceCategories, querySources, databaseMappings, report);

                if (errorDataSources.Count > 0)
                {
                    // Error entries are anonymous objects, so their shape is what the error
                    // consumer receives: ReportName plus ErrorDataSources for a report, or a
                    // Dashboard wrapper around per-report entries.
                    reportErrors.Add(new { ReportName = reportFile.Content.Name, ErrorDataSources = errorDataSources });
                }
            }

            foreach (var dashboardFile in workspace.Dashboards)
            {
                var dashboardExport = storageProvider.Get<ExportDashboardDefinition>(dashboardFile.Id);

                if (dashboardExport == null)
                {
                    continue;
                }

                // Replacing a null list lets the inner loop run zero times for a dashboard without
                // embedded reports.
                dashboardExport.ReportDefinitions = dashboardExport.ReportDefinitions ?? new List<ReportDefinition>();

                var dashboardReportErrors = new List<object>();

                foreach (var reportDefinitionInDashboard in dashboardExport.ReportDefinitions)
                {
                    var errorDataSources = ValidateQuerySources(connections, querySourceCategories, querySources, databaseMappings, reportDefinitionInDashboard);

                    if (errorDataSources.Count > 0)
                    {
                        dashboardReportErrors.Add(
                            new
                            {
                                ReportName = dashboardFile.Reports.FirstOrDefault(item => item.Id == reportDefinitionInDashboard.Id)?.Name,
                                ErrorDataSources = errorDataSources
                            });
                    }
                }

                if (dashboardReportErrors.Count > 0)
                {
                    reportErrors.Add(new { Dashboard = new { DashboardName = dashboardFile.Content.Name, Reports = dashboardReportErrors } });
                }
            }

            if (reportErrors.Count > 0)
            {
                // All report and dashboard problems go into one error under the
                // DataModelConsistency message, with an empty field name and the collected list as
                // its detail.
                modelErrors.AddError(Messages.DataModelConsistency, string.Empty,
                    reportErrors);
            }
        }

        #region Import history

        /// <summary>
        /// Empty criteria are stripped from the caller's own request object before the query, and
        /// timestamps in a non-empty page are shifted by the configured offset before returning.
        /// </summary>
        public PagedResult<List<MelsaLor.Framework.Models.Import>> LoadImportHistories(PagedRequest pagedRequest)
        {
            AuthorizationService.RequireSystemAdminPermission();

            pagedRequest.RemoveEmptyCriteria();
            var result = Repository.LoadImportHistories(pagedRequest);

            if (result.Result != null && result.Result.Count > 0)
            {
                ApplyTimestampOffset(result.Result, GetTimestampOffset(advancedSettingLogic));
            }

            return result;
        }

        public bool DeleteImportHistories(List<Guid> importHistoryIds)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // Null or empty input returns false without calling the repository.
            if (importHistoryIds == null || importHistoryIds.Count == 0)
            {
                return false;
            }

            return Repository.DeleteImportHistories(importHistoryIds);
        }

        #endregion

        #endregion

        #region private methods

        /// <summary>
        /// Returns true when version1 is greater than or equal to version2, comparing dot-separated
        /// numeric parts left to right. The shorter list is padded with zeros, so 1.2 against 1.2.0
        /// counts as equal and returns true, 1.10 against 1.9 returns true because 10 &gt; 9, and
        /// 1.2 against 1.3 returns false. Each part goes through int.Parse, so a non-numeric part
        /// throws FormatException.
        /// </summary>
        private bool CompareVersions(string version1, string version2)
        {
            var v1 = version1.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var v2 = version2.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // smallerVersion refers to the same list object as v1 or v2, so appending zeros pads
            // that list in place; when the counts match, nothing is added.
            var smallerVersion = v1;
            if (v1.Count > v2.Count)
            {
                smallerVersion = v2;
            }
            var additional = Math.Abs(v1.Count - v2.Count);
            for (var i = 0; i < additional; i++)
            {
                smallerVersion.Add("0");
            }

            var index = 0;
            while (index < v1.Count)
            {
                if (int.Parse(v1[index]) < int.Parse(v2[index]))
                {
                    return false;
                }

                if (int.Parse(v1[index]) > int.Parse(v2[index]))
                {
                    return true;
                }

                index++;
            }

            //if 2 version is identity
            return true;
        }

        /// <summary>
        /// Checks if a string consists of just the a-z, A-Z, 0-9 characters and ., _ and space.
        /// Returns true if check successfull
        /// </summary>
        /// <param name="name">String to check</param>
        /// <returns>Boolean value representing the success of the check</returns>
        private bool IsValidReportName(string name)
        {
            // The pattern alone accepts an empty string, which is why emptiness is rejected
            // separately; for example, Q1 Sales_v2.1 passes, while Sales-Q1 fails on the hyphen.
            var r = new Regex("^[a-zA-Z0-9._ ]*$");
            return !string.IsNullOrEmpty(name) && r.IsMatch(name);
        }

        /// <summary>
        /// Adds one mapping per distinct server type, database name and schema name found in the
        /// report's connections, comparing all three case-insensitively under the current culture.
        /// ToDatabase and ToSchema are left unset for the caller to fill in, and a report with no
        /// connections adds nothing.
        /// </summary>
        private void AddDatabaseMappings(List<DatabaseMapping> databaseMappings, ReportDefinition report)
        {
            if (report.Connections == null)
            {
                return;
            }

            foreach (var connection in report.Connections)
            {
                foreach (var querySourceCategory in connection.QuerySourceCategories)
                {
                    if (databaseMappings.FirstOrDefault(item =>
                            string.Equals(item.FromSchema, querySourceCategory.Name,
                                StringComparison.CurrentCultureIgnoreCase)
                            && string.Equals(item.FromDatabaseName, connection.DatabaseName,
                                StringComparison.CurrentCultureIgnoreCase)
                            && string.Equals(item.ServerType, connection.ServerTypeName,
                                StringComparison.CurrentCultureIgnoreCase)) == null)
                    {
                        databaseMappings.Add(new DatabaseMapping
                        {
                            ServerType = connection.ServerTypeName,
                            FromDatabaseName = connection.DatabaseName,
                            FromSchema = querySourceCategory.Name,
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Records a Required error for blank names and a pattern error for names with other
        /// characters, each keyed by the report's zero-based position in workspace.Reports. It then
        /// checks the whole set against same-named reports already in the tenant through
        /// ValidateCommonRules.
        /// </summary>
        private void ValidateReportNames(ImportWorkspace workspace, ModelErrors modelErrors)
        {
            for (var index = 0; index < workspace.Reports.Count; index++)
            {
                var report = workspace.Reports[index];
                if (string.IsNullOrWhiteSpace(report.Content.Name))
                {
                    modelErrors.AddError(
                        string.Format(Messages.ValidateImportReport, index, Messages.Name)
                        , Messages.Required,
                        new[] { "Content", "Name" }
                    );
                }
                else if (!IsValidReportName(report.Content.Name))
                {
                    // Any type other than Report gets the template wording of the pattern message.
                    var message = report.Content.Type == Constants.CategoryType.Report
                        ? Messages.InvalidReportNamePattern
                        : Messages.InvalidReportTemplateNamePattern;

                    modelErrors.AddError(
                        string.Format(Messages.ValidateImportReport, index, Messages.Name)
                        , message,
                        new[] { "Content", "Name" }
                    );
                }
            }

            // The lookup uses every workspace name, including blank or invalid ones already
            // flagged above; a null result is treated as no existing reports.
            var existingReports = Repository.GetReportDefinitionsByNames(
                workspace.Reports.Select(item => item.Content.Name).ToList(), workspace.TenantId);

            var importedObjects = new List<object>();
            importedObjects.AddRange(workspace.Reports);

            var existingObjects = new List<object>();
            if (existingReports != null)
            {
                existingObjects.AddRange(existingReports);
            }

            ValidateCommonRules("Reports", importedObjects, existingObjects, modelErrors);
        }

        #endregion

    }
}
