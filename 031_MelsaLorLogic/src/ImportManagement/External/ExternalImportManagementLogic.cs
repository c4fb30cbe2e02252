/*
 * Runs an external import of report or dashboard export files into a tenant, and turns each
 * resulting import status into a per-file response. Import is the only public path. It checks
 * system-admin permission, validates the request, builds an ImportWorkspace with category and
 * database mappings, sets overwrite choices for conflicting objects, checks data-model
 * consistency, and then hands the workspace to the injected import logic. Every validation failure
 * is collected into an ExternalAPIError and thrown as an ExternalAPIException, so no import starts
 * once any check fails. File contents come from the default storage provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Reporting;
using MelsaLor.Core.Factories;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ImportManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Framework.Models.ImportManagement.External;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Contracts.External;
using MelsaLor.Logic.External;
using MelsaLor.Resource;
using MelsaLor.Framework.Models;
using Teltera.Synergy.StorageProvider;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ImportManagement.OverrideValidation;
using MelsaLor.Framework.Models.ImportManagement.External.Dashboard;
using MelsaLor.Framework.Models.ImportManagement.External.Report;
using MelsaLor.Framework.Models.Dashboard;

namespace MelsaLor.Logic.ImportManagement.External
{
    public partial class ExternalImportManagementLogic : ExternalLogic, IExternalImportManagementLogic
    {
        /// <summary>
        /// Does the actual override checks, consistency checks, import and status lookup; this
        /// class only prepares the workspace and translates results.
        /// </summary>
        protected readonly IImportManagementLogic importManagementLogic;
        /// <summary>
        /// Comes from the extensibility factory's default provider. It is used to load export files
        /// by FileId, to check that file ids exist, and to gather source report definitions for
        /// database mapping.
        /// </summary>
        private readonly Teltera.Synergy.StorageProvider.IStorageProvider storageProvider;

        public ExternalImportManagementLogic(IExtensibilityFactory extensibility,
            IImportManagementLogic importManagementLogic)
            : base(extensibility)
        {
            storageProvider = extensibility.GetDefaultStorageProvider();
            this.importManagementLogic = importManagementLogic;
        }

        /// <summary>
        /// The order matters: mapping needs a validated request, PrepareOverwriteOption needs the
        /// mapped reports or dashboards to find conflicts, and the consistency check must run on
        /// the final workspace before Import. Any ExternalAPIException raised on the way stops the
        /// call before importManagementLogic.Import runs.
        /// </summary>
        public List<ExternalImportResponse> Import(ExternalImportRequest externalImportRequest)
        {
            AuthorizationService.RequireSystemAdminPermission();
            ValidateExternalImportRequest(externalImportRequest);
            var workspace = MapImportRequestToWorkspace(externalImportRequest);
            PrepareOverwriteOption(workspace, externalImportRequest.OverrideDuplicates);
            ValidateDataModel(workspace);
            // The second argument is a flag computed from a ResourceBundle value compared with
            // zero; it is passed through unchanged.
            var imports = importManagementLogic.Import(workspace, ResourceBundle.GetDataSourceName(18745) != 0);
            var ids = imports.Select(i => i.Id).ToList();
            // Statuses are read back by the ids of the created import records, so the response
            // reflects their recorded status rather than the objects Import returned.
            var statuses = importManagementLogic.GetStatusImportProcess(ids);
            var result = new List<ExternalImportResponse>();
            // The runtime request type picks the response shape: report requests get ReportId
            // responses and all other requests get DashboardId responses.
            if (externalImportRequest is ExternalImportReportRequest)
            {
                result.AddRange(statuses.Select(ToExternalImportReportResponse));
            }
            else
            {
                result.AddRange(statuses.Select(ToExternalImportDashboardResponse));
            }
            return result;
        }

        /// <summary>
        /// Success is true only when the import status equals one particular ResourceBundle value.
        /// Message is always empty, so callers must read failure from Success alone.
        /// </summary>
        private static ExternalImportReportResponse ToExternalImportReportResponse(Import item)
        {
            return new ExternalImportReportResponse
            {
                FileId = item.FileKey,
                ReportId = item.DestinationObjectId,
                Success = item.Status == ResourceBundle.GetDataSourceName(36988),
                Message = string.Empty
            };
        }

        /// <summary>
        /// Same mapping as the report response, but it compares against a different ResourceBundle
        /// value and fills DashboardId from DestinationObjectId.
        /// </summary>
        private static ExternalImportDashboardResponse ToExternalImportDashboardResponse(Import item)
        {
            return new ExternalImportDashboardResponse
            {
                FileId = item.FileKey,
                DashboardId = item.DestinationObjectId,
                Success = item.Status == ResourceBundle.GetDataSourceName(36992),
                Message = string.Empty
            };
        }

        /// <summary>
        /// Validation runs in stages on one shared error object. Missing required fields throw at
        /// once. Model and file checks then add their details and throw together if any were found.
        /// Database mapping is checked only after that, so its errors are reported on their own.
        /// </summary>
        private void ValidateExternalImportRequest(ExternalImportRequest r)
        {
            var error = new ExternalAPIError();
            ValidateRequiredFields(r, error);
            var isValidModel = ValidateModel(r, error);
            var isValidFileId = ValidateFile(r, error);
            // This throw covers model and file-id problems collected so far; reaching the next
            // check means the error list is still empty.
            if (error.Details.Any())
            {
                throw new ExternalAPIException(error);
            }
            // ValidateDatabaseMapping returns true when it added any detail, and that result is
            // turned into a thrown exception here.
            if (ValidateDatabaseMapping(r, error))
            {
                throw new ExternalAPIException(error);
            }
        }

        /// <summary>
        /// Throws as soon as the request object reports a missing required field, so the later
        /// checks never run against an incomplete request.
        /// </summary>
        private void ValidateRequiredFields(ExternalImportRequest r, ExternalAPIError error)
        {
            r.ValidateRequireImportObject(error);
            if (error.Details.Any())
            {
                throw new ExternalAPIException(error);
            }
        }

        /// <summary>
        /// Every member of every validation error becomes its own ErrorDetail. For example, one
        /// metadata group with two errors that each name one member yields two details. The file-id
        /// existence check then appends to the same list. The result is true when the list holds
        /// anything.
        /// </summary>
        private bool ValidateModel(ExternalImportRequest r, ExternalAPIError error)
        {
            var metaDataValidations = r.ValidateValidModel();
            if (metaDataValidations.Any())
            {
                // Flattens group to errors to members. The Field is built from the group's
                // ErrorKey and the member name using the shared format string, and Value is the
                // original value's ToString, or null when there was none.
                var inValidModelTypeDetails = metaDataValidations.SelectMany(g => g.ValidationErrors, (g, validationError) => new { Metadata=g,ValidationError=validationError})
                                             .SelectMany(g => g.ValidationError.Members, (v, member) => new {v.Metadata, v.ValidationError,Member = member})
                                             .Select(g => new ErrorDetail
                                             {
                                                 Field = string.Format(ErrorMessges.CommonExternalModelFieldFormat, g.Metadata.ErrorKey, g.Member),
                                                 Location = ExternalErrorLocation.Body,
                                                 Issue = g.ValidationError.ErrorMessage,
                                                 Value = g.ValidationError.OriginalValue == null ? null : g.ValidationError.OriginalValue.ToString()
                                             }
                                             );
                inValidModelTypeDetails.ToList().ForEach(detail => error.Details.Add(detail));
            }
            // Checks the request's file ids against the storage provider and records any problem
            // in the same error object.
            r.ValidateExistingFileId(error,storageProvider);
            return error.Details.Any();
        }
        /// <summary>
        /// Requires that one source database name is always mapped to a single destination. The
        /// first mapping seen for a source name becomes the reference, and later entries with the
        /// same name must name the same destination.
        /// </summary>
        private bool ValidateMappingItems(ExternalImportRequest r, ExternalAPIError error)
        {
            // When no mappings are given, the result comes from a ResourceBundle value compared
            // with zero, not from the error list.
            if (r.DatabaseMapping == null || !r.DatabaseMapping.Any())
            {
                return ResourceBundle.GetDataSourceName(18757) != 0;
            }
            var mappingForDestDb = new List<ExternalDatabaseMapping>();
            for (var i = 0; i < r.DatabaseMapping.Count; i++)
            {
                var databaseMapping = r.DatabaseMapping[i];
                // Source names are matched with exact string equality here, so names that differ
                // only in case are treated as different sources.
                var globalMapping = mappingForDestDb.FirstOrDefault(m => m.SourceDatabaseName == databaseMapping.SourceDatabaseName);
                if (globalMapping == null)
                {
                    mappingForDestDb.Add(new ExternalDatabaseMapping(databaseMapping));
                }
                else
                {
                    // Example: entries [DB1→X, DB1→Y] add an error for
                    // databaseMapping[1].destDatabaseName with value Y, while [DB1→X, DB1→X]
                    // passes.
                    if (!databaseMapping.DestDatabaseName.IsNotNullAndEquals(globalMapping.DestDatabaseName))
                    {
                        error.Details.Add(new ErrorDetail
                        {
                            Field = string.Format("{0}[{1}].{2}", MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping, i, "destDatabaseName"),
                            Location = ExternalErrorLocation.Body,
                            Issue = Messages.ImportInvalidMultipleDatabaseMapping,
                            Value = databaseMapping.DestDatabaseName
                        });
                    }
                }
            }
            // Errors already in the list also count, because the return value reflects the whole
            // shared list.
            return error.Details.Any();
        }
        /// <summary>
        /// Checks the request's database mappings against the connections used by the source
        /// reports and against the destination tenant's connections and schemas. Each failing field
        /// is reported with its index path, such as databaseMapping[2].sourceSchema. It returns
        /// true when any detail was added, and the count and consistency checks return early.
        /// </summary>
        private bool ValidateDatabaseMapping(ExternalImportRequest r, ExternalAPIError error)
        {
            // Connections are deduplicated by server type plus database name, ignoring case,
            // across all source reports in the request.
            var connectionParams = GetConnectionParams(r);
            var connections = connectionParams.Select(c=>c.DatabaseName).Distinct();
            var categories = connectionParams.SelectMany(c =>c.QuerySourceCategories)
                .GroupBy(c => c.Id).Select(c=>c.First().Name).ToList();
            var databaseMapping = r.DatabaseMapping;
            // When source reports use any connection, at least one mapping is required.
            if (connectionParams.Any())
            {
                if (databaseMapping == null || !databaseMapping.Any())
                {
                    error.Details.Add(new ErrorDetail
                    {
                        Field = MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping,
                        Location = ExternalErrorLocation.Body,
                        Issue = Messages.ExternalDatabaseMappingRequired
                    });
                    return error.Details.Any();
                }
            }
            if (databaseMapping != null && databaseMapping.Any())
            {
                // Example: source reports use two distinct connections but only one mapping is
                // given, so 2 > 1 and a count-mismatch error is returned without checking
                // individual items.
                if (connectionParams.Count > databaseMapping.Count)
                {
                    error.Details.Add(new ErrorDetail
                    {
                        Field = MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping,
                        Location = ExternalErrorLocation.Body,
                        Issue = Messages.ExtrenalMissMatchNumberMapping
                    });
                    return error.Details.Any();
                }
                // Stops before the per-item checks when one source database is mapped to more than
                // one destination.
                if (ValidateMappingItems(r, error))
                {
                    return error.Details.Any();
                }
                // Every item is checked on both its source side and its destination side, so a
                // single item can produce up to two errors.
                for (var i = 0; i < databaseMapping.Count; i++)
                {
                    var mappingItem = databaseMapping[i];
                    // A source database name must match a database name used by the source
                    // reports, ignoring case.
                    if (!connections.Any(c => c.Equals(mappingItem.SourceDatabaseName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        error.Details.Add(new ErrorDetail
                        {
                            Field = string.Format("{0}[{1}].{2}", MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping, i, "sourceDatabaseName"),
                            Location = ExternalErrorLocation.Body,
                            Issue = Messages.ExternalInvalidSourceDbName,
                            Value = mappingItem.SourceDatabaseName
                        });
                    }
                    else
                    {
                        // The source schema must be one of the query source categories of a
                        // connection with that database name, also compared without case.
                        var items = connectionParams.Where(c => c.DatabaseName.Equals(mappingItem.SourceDatabaseName, StringComparison.InvariantCultureIgnoreCase));
                        var sourceCategories = items.SelectMany(c => c.QuerySourceCategories);
                        if (!sourceCategories.Any(c=>c.Name.Equals(mappingItem.SourceSchema,StringComparison.InvariantCultureIgnoreCase)))
                        {
                            error.Details.Add(new ErrorDetail
                            {
                                Field = string.Format("{0}[{1}].{2}", MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping, i, "sourceSchema"),
                                Location = ExternalErrorLocation.Body,
                                Issue = Messages.ExternalInvalidSourceSchema,
                                Value = mappingItem.SourceSchema
                            });
                        }
                    }
                    // The destination connection is looked up by name within the request's tenant.
                    // The destination schema is checked only when that connection exists.
                    var connection = Repository.GetConnectionByName(mappingItem.DestDatabaseName, r.TenantId);
                    if (connection == null)
                    {
                        error.Details.Add(new ErrorDetail
                        {
                            Field = string.Format("{0}[{1}].{2}", MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping, i, "destDatabaseName"),
                            Location = ExternalErrorLocation.Body,
                            Issue = Messages.ExternalInvalidDestinationDbName,
                            Value = mappingItem.DestDatabaseName
                        });
                    }
                    else
                    {
                        // The destination schema must be a query source category that belongs to
                        // the resolved destination connection.
                        var category = Repository.GetQuerySourceCategoryByNameAndConnection(connection.Id, mappingItem.DestSchema);
                        if (category == null)
                        {
                            error.Details.Add(new ErrorDetail
                            {
                                Field = string.Format("{0}[{1}].{2}",  MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping, i, "destSchema"),
                                Location = ExternalErrorLocation.Body,
                                Issue = Messages.ExternalInvalidDestinationSchema,
                                Value = mappingItem.DestSchema
                            });
                        }
                    }
                }
            }

            return error.Details.Any();
        }

        /// <summary>
        /// The workspace is built from the request first. Reports are replaced only for report
        /// requests and dashboards only for dashboard requests, so the other list keeps whatever
        /// the ImportWorkspace constructor set.
        /// </summary>
        private ImportWorkspace MapImportRequestToWorkspace(ExternalImportRequest externalImportRequest)
        {
            var workspace = new ImportWorkspace(externalImportRequest);
            workspace.DatabaseMappings = MapDatabaseMapping(externalImportRequest);
            workspace.Reports = externalImportRequest is ExternalImportReportRequest ? MapReports((ExternalImportReportRequest)externalImportRequest) : workspace.Reports;
            workspace.Dashboards = externalImportRequest is ExternalImportDashboardRequest ? MapDashboards((ExternalImportDashboardRequest)externalImportRequest) : workspace.Dashboards;
            return workspace;
        }
        /// <summary>
        /// Builds one ReportFile per requested file. The candidate categories for all of them are
        /// the tenant's Report and SsrsReport categories, fetched once.
        /// </summary>
        private List<ReportFile> MapReports(ExternalImportReportRequest r)
        {
            var reports = new List<ReportFile>();
            var categories = Repository.GetAllCategoriesByTenant(CategoryType.Report, r.TenantId);
            categories.AddRange(Repository.GetAllCategoriesByTenant(CategoryType.SsrsReport, r.TenantId));
            foreach (var reportFile in r.Reports)
            {
                // The export file is read from storage using the request's FileId.
                var exportReport = storageProvider.Get<ExportReportDefinition>(reportFile.FileId);
                string sourceCategory;
                // ImportSourceCat selects where category names come from: the category stored in
                // the export file, or the name given in the request. Either way the name is
                // trimmed, and a blank name becomes empty.
                if (r.ImportSourceCat)
                {
                    sourceCategory = PreventNull(exportReport?.ReportDefinition?.CategoryName);
                }
                else
                {
                    sourceCategory = PreventNull(reportFile.CategoryName);
                }                
                string sourceSubCat;
                if (r.ImportSourceCat)
                {
                    sourceSubCat = PreventNull(exportReport?.ReportDefinition?.SubCategoryName);
                }
                else
                {
                    sourceSubCat = PreventNull(reportFile.SubCategoryName);
                }
              
                // Category ids start as null, so MapReport leaves them null unless a matching
                // category is found by name.
                var report = MapReport(null, null, sourceCategory, sourceSubCat, exportReport.ReportDefinition, categories, r.TenantId, reportFile);
                reports.Add(report);
            }
            return reports;
        }

        /// <summary>
        /// Builds one DashboardFile per requested file. Dashboard categories resolve the dashboard
        /// itself, and Report plus SsrsReport categories resolve each report embedded in it.
        /// </summary>
        private List<DashboardFile> MapDashboards(ExternalImportDashboardRequest r)
        {
            var dashboards = new List<DashboardFile>();
            var reportCategories = Repository.GetAllCategoriesByTenant(CategoryType.Report,r.TenantId);
            reportCategories.AddRange(Repository.GetAllCategoriesByTenant(CategoryType.SsrsReport, r.TenantId));
            var dashboardCategories = Repository.GetAllCategoriesByTenant(CategoryType.Dashboard,r.TenantId);
            foreach (var dashboardFile in r.Dashboards)
            {
                // The exported dashboard file carries both the dashboard definition and the
                // definitions of its reports.
                var exportDashboard = storageProvider.Get<ExportDashboardDefinition>(dashboardFile.FileId);
                string sourceCategoryName;
                // As for reports, ImportSourceCat chooses between the export file's category names
                // and the request's names.
                if (r.ImportSourceCat)
                {                   
                    sourceCategoryName = PreventNull(exportDashboard?.DashboardDefinition?.CategoryName);
                }
                else
                {                   
                    sourceCategoryName = PreventNull(dashboardFile.CategoryName);
                }
                string sourceSubCategoryName;
                if (r.ImportSourceCat)
                {
                    sourceSubCategoryName = PreventNull(exportDashboard?.DashboardDefinition?.SubCategoryName);
                }
                else
                {
                    sourceSubCategoryName = PreventNull(dashboardFile.SubCategoryName);
                }
                Guid? categoryId = null;
                Guid? subCategoryId = null;
                // Dashboards are matched only against Dashboard-type categories, using the
                // dashboard file's IsGlobal flag.
                GetCategoryId(ref categoryId, ref subCategoryId, sourceCategoryName, sourceSubCategoryName,
                    CategoryType.Dashboard,
                    dashboardCategories, r.TenantId, dashboardFile.IsGlobal);
                var reports = new List<FileContent>();
                // Embedded reports always take their category names from their own definitions,
                // whatever ImportSourceCat says. They inherit IsGlobal from the dashboard file and
                // get an empty FileId. Only their FileContent is kept.
                foreach (var report in exportDashboard.ReportDefinitions)
                {
                    Guid? reportCategoryId = null;
                    Guid? reportSubCategoryId = null;
                    var reportCategory = PreventNull(report.CategoryName);
                    var reportSubCategory = PreventNull(report.SubCategoryName);
                    
                    // MapReport resolves the category ids, because the report ids passed in start
                    // as null.
                    var reportFile = MapReport(reportCategoryId, reportSubCategoryId, reportCategory, reportSubCategory, report, reportCategories,
                        r.TenantId,
                        new ExternalReportFile
                        {
                            FileId = string.Empty,
                            IsGlobal = dashboardFile.IsGlobal,
                            ReportName = report.Name,
                        });
                    reports.Add(reportFile.Content);
                }
                // Id and Name of the DashboardFile are both the request's FileId. The content name
                // uses the request's DashboardName unless it is blank, in which case the exported
                // name is used.
                dashboards.Add(new DashboardFile
                {
                    Id = dashboardFile.FileId,
                    Name = dashboardFile.FileId,
                    Content = new FileContent
                    {
                        Id = exportDashboard.DashboardDefinition.Id,
                        Name = string.IsNullOrWhiteSpace(dashboardFile.DashboardName) ? exportDashboard.DashboardDefinition.Name : dashboardFile.DashboardName,
                        CategoryId = categoryId,
                        CategoryName = sourceCategoryName,
                        SubCategoryId = subCategoryId,
                        SubCategoryName = sourceSubCategoryName,
                        IsGlobal = dashboardFile.IsGlobal,
                        SourceId = exportDashboard.DashboardDefinition.SourceId
                    },
                    Reports = new List<FileContent>(reports)
                });
            }
            return dashboards;
        }
        /// <summary>
        /// Resolves the category ids using the report's own Type as the category type. Both the
        /// ReportFile Id and Name are set to the request file id. A non-blank ReportName in the
        /// request replaces the exported report name.
        /// </summary>
        private ReportFile MapReport(Guid? categoryId, Guid? subCategoryId, string categoryName, string subCategoryNme,
            ReportDefinition report, List<Category> categories, Guid? tenantId, ExternalReportFile externalReportFile)
        {
            // The ids passed in are kept when no category matches, so callers passing null get
            // null back in that case.
            GetCategoryId(ref categoryId, ref subCategoryId, categoryName, subCategoryNme, report.Type, categories, tenantId, externalReportFile.IsGlobal);
            return new ReportFile
            {
                Id = externalReportFile.FileId,
                Name = externalReportFile.FileId,
                Content = new FileContent
                {
                    Id = report.Id,
                    Name = string.IsNullOrWhiteSpace(externalReportFile.ReportName) ? report.Name : externalReportFile.ReportName,
                    CategoryId = categoryId,
                    CategoryName = categoryName,
                    SubCategoryId = subCategoryId,
                    SubCategoryName = subCategoryNme,
                    IsGlobal = externalReportFile.IsGlobal,
                    SourceId = report.SourceId,
                    Type = report.Type
                }
            };
        }
        /// <summary>
        /// Resolves a category and subcategory by name from a preloaded list, writing the ids back
        /// through the ref parameters. If nothing matches, the incoming values are kept.
        /// </summary>
        private void GetCategoryId(ref Guid? outputCategoryId,ref Guid? outputSubCategoryId, string categoryName, string subCategoryName, CategoryType type,
            List<Category> categories, Guid? tenantId, bool isGlobal)
        {
            // Works on local copies and assigns both outputs once at the end, so a found category
            // with no matching subcategory still returns the category id.
            Guid? categoryId = outputCategoryId, subCategoryId = outputSubCategoryId;
            if (!string.IsNullOrWhiteSpace(categoryName))
            {
                // A match needs the exact name, the same type and the same global flag, and must
                // not be import-locked. Non-global categories must also belong to the target
                // tenant. Example: isGlobal false, tenant T, name "Sales" matches only T's
                // unlocked, non-global "Sales" of the same type.
                var category = categories.FirstOrDefault(c => c.Name == categoryName && c.Type == type && c.IsGlobal == isGlobal
                              && !c.IsImportLocked
                              && (isGlobal || c.TenantId == tenantId));
                if (category != null)
                {
                    categoryId = category.Id;
                    // Subcategories are searched only under a found category and must have it as
                    // their ParentId, along with the same type, global, lock and tenant rules.
                    if (!string.IsNullOrWhiteSpace(subCategoryName))
                    {
                        var subCategory = categories.FirstOrDefault(c => c.ParentId == category.Id
                                          && c.Name == subCategoryName && c.Type == type && c.IsGlobal == isGlobal
                                          && !c.IsImportLocked
                                          && (isGlobal || c.TenantId == tenantId));
                        if (subCategory != null)
                        {
                            subCategoryId = subCategory.Id;
                        }
                    }
                }
            }
            outputCategoryId = categoryId;
            outputSubCategoryId = subCategoryId;
        }
        /// <summary>
        /// Source reports are collected from the request's files through the storage provider, then
        /// paired with the requested mappings for the destination tenant.
        /// </summary>
        private List<DatabaseMapping> MapDatabaseMapping(ExternalImportRequest r)
        {
            var reports = r.GetAllSourceReports(storageProvider);
            return GetDatabaseMapping(r.DatabaseMapping, reports, r.TenantId);
        }

        /// <summary>
        /// Returns an empty list for no reports. Otherwise it returns one connection per server
        /// type and database name, ignoring case, keeping the first one seen. For example,
        /// "SqlServer+Sales" and "sqlserver+SALES" collapse into one entry.
        /// </summary>
        private List<Connection> GetConnectionParams(List<ReportDefinition> reports)
        {
            if (!reports.Any())
            {
                return new List<Connection>();
            }
            var queryConnectionParams = reports.SelectMany(r => r.Connections)
                .GroupBy(c => $"{c.ServerTypeName}+{c.DatabaseName}",StringComparer.InvariantCultureIgnoreCase)
                .Select(g => g.First()).ToList();
            return queryConnectionParams;
        }

        /// <summary>
        /// Loads the source reports for the request and returns their deduplicated connections;
        /// used by validation.
        /// </summary>
        private List<Connection> GetConnectionParams(ExternalImportRequest r)
        {
            var reports = r.GetAllSourceReports(storageProvider);
            return GetConnectionParams(reports);
        }

        /// <summary>
        /// Turns each requested mapping into a DatabaseMapping from the source server, database and
        /// schema name to the destination connection id and schema category id. Items whose source
        /// or destination cannot be resolved are skipped. When any mappings are given, the result
        /// is then checked for completeness.
        /// </summary>
        private List<DatabaseMapping> GetDatabaseMapping(List<ExternalDatabaseMapping> databaseMapping, List<ReportDefinition> reports, Guid? destTenantId)
        {
            var result = new List<DatabaseMapping>();
            if (databaseMapping != null)
            {
                if (databaseMapping.Any())
                {
                    var connectionParams = GetConnectionParams(reports);
                    foreach (var item in databaseMapping)
                    {
                        // Source database and schema names are matched with exact equality here.
                        var sourceConnection = connectionParams.FirstOrDefault(c => c.DatabaseName == item.SourceDatabaseName);
                        var destConnection = Repository.GetConnectionByName(item.DestDatabaseName, destTenantId);
                        if (sourceConnection != null && destConnection != null)
                        {
                            var sourceCategory =
                                sourceConnection.QuerySourceCategories.FirstOrDefault(
                                    c => c.Name == item.SourceSchema);
                            // The destination schema is looked up within the resolved destination
                            // connection.
                            var destCategory = Repository.GetQuerySourceCategoryByNameAndConnection(destConnection?.Id ?? Guid.Empty, item.DestSchema);
                            if (sourceCategory != null && destCategory != null)
                            {
                                // Identical source and destination tuples are added only once, so
                                // repeated request items do not inflate the count checked
                                // afterwards.
                                if (result.FirstOrDefault(c => c.ServerType == sourceConnection.ServerTypeName &&
                                        c.FromDatabaseName ==
                                        sourceConnection.DatabaseName
                                        && c.FromSchema == sourceCategory.Name
                                        && c.ToDatabase == destConnection.Id
                                        && c.ToSchema == destCategory.Id) == null)
                                {
                                    result.Add(new DatabaseMapping
                                    {
                                        ServerType = sourceConnection.ServerTypeName,
                                        FromDatabaseName = sourceConnection.DatabaseName,
                                        FromSchema = sourceCategory.Name,
                                        ToDatabase = destConnection.Id,
                                        ToSchema = destCategory.Id
                                    });
                                }
                            }
                        }
                    }
                    // Throws when the resolved mappings do not match one for one the source
                    // schemas used by report parameters.
                    ValidateMappingOfTypes(reports, connectionParams, result);
                }
            }

            return result;
        }
        /// <summary>
        /// Collects the distinct (server type, database, schema) triples used by report parameters
        /// and requires that their count equals the number of resolved mappings. Example:
        /// parameters touch three source schemas but only two mappings resolved, so 3 != 2 and an
        /// ExternalAPIException is thrown.
        /// </summary>
        private void ValidateMappingOfTypes(List<ReportDefinition> reports, List<Connection> connectionParams,
            List<DatabaseMapping> result)
        {
            var sourceMappings = new List<DatabaseMapping>();
            // Each report parameter is linked to a connection whose ReportParamId equals the
            // parameter id.
            var paramConnections = reports.SelectMany(r => r.ReportParams);
            foreach (var connectionParam in paramConnections)
            {
                // Connections came from the deduplicated list, so a parameter whose connection
                // entry was collapsed into another one finds no match here.
                var paramConnection = connectionParams.FirstOrDefault(c => c.ReportParamId == connectionParam.Id);
                connectionParam.Categories.ForEach(cat =>
                {
                    // Categories of parameters with no linked connection are ignored. Repeated
                    // triples are counted once.
                    if (paramConnection != null && sourceMappings.FirstOrDefault(m => m.ServerType == paramConnection.ServerTypeName
                            && m.FromDatabaseName == paramConnection.DatabaseName
                            && m.FromSchema == cat.Name) == null)
                    {
                        sourceMappings.Add(new DatabaseMapping
                        {
                            ServerType = paramConnection.ServerTypeName,
                            FromDatabaseName = paramConnection.DatabaseName,
                            FromSchema = cat.Name
                        });
                    }
                });
            }
            // Only the counts are compared, not which triples are mapped.
            if (sourceMappings.Count != result.Count)
            {
                var error = new ExternalAPIError();
                error.Details.Add(new ErrorDetail()
                {
                    Field = MelsaLor.Framework.Constants.ExternalErrorField.DatabaseMapping,
                    Location = ExternalErrorLocation.Body,
                    Issue = Messages.ExtrenalMissMappingForSource
                });
                throw new ExternalAPIException(error);
            }
        }

        /// <summary>
        /// Asks the import logic which destination objects would conflict with the workspace, and
        /// gives every one of them the single overrideDuplicates choice. The workspace always ends
        /// up with a dictionary, which is empty when there are no conflicts.
        /// </summary>
        private void PrepareOverwriteOption(ImportWorkspace workspace, bool overrideDuplicates)
        {
            var overwriteOption = new Dictionary<Guid, bool>();
            var vaidationResult = importManagementLogic.ValidateOverrideWorkspace(workspace);
            // Conflicts are read from the third level of nesting in the override validation
            // result.
            var conflicts =
                vaidationResult.SubCategories.SelectMany(c => c.SubCategories)
                    .SelectMany(c => c.SubCategories);
            var ids = new List<Guid>();
            // Destination ids are taken from objects on the conflict level and on the level
            // directly below it.
            ids.AddRange(conflicts.SelectMany(c => c.Objects.Select(c1 => c1.DestinationId)));
            ids.AddRange(conflicts.SelectMany(c => c.SubCategories)
                .SelectMany(c => c.Objects.Select(c1 => c1.DestinationId)));
            if (ids.Any())
            {
                // An id that appears more than once simply sets the same key again with the same
                // value.
                ids.ForEach(Id =>
                {
                    overwriteOption[Id] = overrideDuplicates;
                });
            }
            workspace.OverwriteOption = overwriteOption;
        }
        /// <summary>
        /// Runs the import logic's consistency check and converts its error details into
        /// ExternalAPIError entries. If any were produced, it throws.
        /// </summary>
        private void ValidateDataModel(ImportWorkspace workspace)
        {
            var modelError = new ModelErrors();
            var error = new ExternalAPIError();
            // The error details come back untyped, so their shape is read through dynamic access
            // and reflection below.
            importManagementLogic.ValidateDataModelConsistency(workspace, modelError);
            if (modelError.HasError())
            {
                List<dynamic> details = modelError.Errors.Select(g => g.Detail).ToList<dynamic>();
                var list = details.ToList();
                // The first element of the first detail decides the shape of all details. If it
                // has a DashboardName property, every detail is treated as dashboard-grouped;
                // otherwise every detail is treated as a flat list of report entries.
                if (list.FirstOrDefault()[0].GetType().GetProperty("DashboardName") != null)
                {
                    foreach (var detail in list)
                    {
                        var items = ((List<dynamic>)detail).ToList();
                        foreach (var item in items)
                        {
                            // Each dashboard item wraps an object that holds the dashboard name
                            // and, under a property named by a ResourceLoader string, the list of
                            // report entries.
                            object dashboard = item.GetType().GetProperty("DashboardName").GetValue(item, null);
                            var dashboardName = (string)dashboard.GetType().GetProperty("DashboardName").GetValue(dashboard, null);
                            var reports = (List<object>)dashboard.GetType().GetProperty(ResourceLoader.GetSqlText(20883)).GetValue(dashboard, null);
                            GetDataModelErrorMessage(reports, error, dashboardName);
                        }
                    }
                    
                }
                else
                {
                    foreach (var detail in list)
                    {
                        // The dynamic detail is converted to List<object> at run time when it is
                        // passed to GetDataModelErrorMessage.
                        GetDataModelErrorMessage(detail, error, null);
                    }
                }
            }

            // Throws only when at least one report error string was found.
            if(error.Details.Any())
            {
                throw new ExternalAPIException(error);
            }
        }


        /// <summary>
        /// Adds one ErrorDetail for each error string of each report entry. Report entries are read
        /// by reflection through their ReportName and Errors properties.
        /// </summary>
        private void GetDataModelErrorMessage(List<object> reports, ExternalAPIError error, string dashboardName)
        {
            
            reports.ForEach(r =>
            {
                var reportName = (string)r.GetType().GetProperty("ReportName").GetValue(r, null);
                var reportErrors = ((List<string>)r.GetType().GetProperty("Errors").GetValue(r, null));
                reportErrors.ForEach(e =>
                {
                    // Example: dashboard "Ops" with report "Sales" gives Field
                    // "Dashboard:Ops,Dashboard.Reports[Sales]". With a null dashboard name it
                    // becomes "Dashboard:,Dashboard.Reports[Sales]".
                    error.Details.Add(new ErrorDetail
                    {
                        Field = string.Format("Dashboard:{0},Dashboard.Reports[{1}]", dashboardName, reportName),
                        Issue = e,
                        Location = ExternalErrorLocation.Body
                    });
                });
            });
        }
        /// <summary>
        /// Trims the input and turns null, empty or whitespace-only input into an empty string. For
        /// example, "  Sales " gives "Sales" and "   " gives "".
        /// </summary>
        private string PreventNull(string input)
        {
            if (!string.IsNullOrWhiteSpace(input))
            {
                return input.Trim();
            }
            return string.Empty;
        }
    }
}
